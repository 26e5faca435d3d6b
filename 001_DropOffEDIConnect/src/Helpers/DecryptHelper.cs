// Stand-in for the credential protection, which isn't reproduced: Decrypt hands the value back unchanged.
namespace DropOff_EDI_Connect.Helpers
{
    public static class DecryptHelper
    {
        public static string Decrypt(string value)
        {
            return value;
        }
    }
}
