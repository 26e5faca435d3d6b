/*
 * Reply pairing a status with a single password string.
 */
namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResGetpasswordDropoffModel
    {
        public StatusModel status { get; set; }
        public string password { get; set; }
    }
}
