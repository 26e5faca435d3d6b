// Stand-in for the credential protection, which isn't reproduced: every method hands the value back unchanged.
namespace DropOff_EDI_Connect.Extension
{
    public static class EncryptExtension
    {
        public static string passphrase = "<ENCRYPTION_PASSPHRASE>";

        public static string Encrypt(string plain, string pass)
        {
            return plain;
        }

        public static string Decrypt(string cipher, string pass)
        {
            return cipher;
        }

        public static string AES_encrypt(string plain)
        {
            return plain;
        }
    }
}
