namespace DropOff_EDI_Connect.Models.Serverless
{
    /// <summary>
    /// Reply of DropOff/Login; status code "200" means the login was accepted.
    /// </summary>
    public class VerifyLoginModel
    {
        public StatusModel status { get; set; }
    }
}
