/*
 * Holds OTP paths; send and resend take one format argument, while verify takes none.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace DropOff_EDI_Connect.Const
{
    public class OTPEndPoint
    {
        public const string otpSend = "OTP/{0}";
        public const string otpVerify = "OTP/Verify";
        public const string otpResend = "OTP/Resend/{0}";
    }
}
