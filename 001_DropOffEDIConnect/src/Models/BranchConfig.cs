namespace DropOff_EDI_Connect.Models
{
    /// <summary>
    /// Branch configuration in the serverless master data; no member is read yet.
    /// </summary>
    public class BranchConfig
    {
    }
}
