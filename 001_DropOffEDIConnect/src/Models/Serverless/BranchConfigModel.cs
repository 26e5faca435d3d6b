namespace DropOff_EDI_Connect.Models.Serverless
{
    /// <summary>
    /// Reply of MasterData/GetBranchConfig; check status before reading branchConfig.
    /// </summary>
    public class BranchConfigModel
    {
        public StatusModel status { get; set; }
        public BranchConfig branchConfig { get; set; }
    }
}
