/*
 * Declares the JSON request and response shapes for getting and checking a one-time password,
 * nested inside an otherwise empty class. Each property is bound to a fixed key through
 * JsonProperty, so renaming a C# property leaves the JSON name unchanged. Token and Reference
 * appear in both the get response and the verify request.
 */
using Newtonsoft.Json;
using System;

namespace DropOff_EDI_Connect.Helpers
{
    public class OTPHelper
    {
        public OTPHelper()
        {
        }

        public class GetOtpResponse
        {
            [JsonProperty("Status")]
            public int Status { get; set; }

            [JsonProperty("StatusDetail")]
            public string StatusDetail { get; set; }

            [JsonProperty("Token")]
            public string Token { get; set; }

            [JsonProperty("Reference")]
            public string Reference { get; set; }

            [JsonProperty("InitiateSource")]
            public string InitiateSource { get; set; }

            [JsonProperty("Module")]
            public string Module { get; set; }

            [JsonProperty("Recipient")]
            public string Recipient { get; set; }

            [JsonProperty("RecipientType")]
            public string RecipientType { get; set; }

            /// <summary>
            /// When the key is absent, Newtonsoft leaves this at its default, DateTime.MinValue.
            /// </summary>
            [JsonProperty("ExpiryDate")]
            public DateTime ExpiryDate { get; set; }

            /// <summary>
            /// Held as a 32-bit int, so the timestamp can only reach 2,147,483,647.
            /// </summary>
            [JsonProperty("ExpiryDateTimestamp")]
            public int ExpiryDateTimestamp { get; set; }

            [JsonProperty("CreatedDate")]
            public DateTime CreatedDate { get; set; }

            [JsonProperty("CreatedDateTimestamp")]
            public int CreatedDateTimestamp { get; set; }
        }

        public class GetOtpResquest
        {
            [JsonProperty("PhoneNumber")]
            public string PhoneNumber { get; set; }
        }

        public class VerifyOtpResquest
        {
            [JsonProperty("Token")]
            public string Token { get; set; }
            [JsonProperty("Reference")]
            public string Reference { get; set; }

            /// <summary>
            /// Kept as a string here, so a code such as 0123 keeps its leading zero.
            /// </summary>
            [JsonProperty("Otp")]
            public string Otp { get; set; }
        }

        public class VerifyOtpResponse
        {
            [JsonProperty("Token")]
            public string Token { get; set; }
            [JsonProperty("Reference")]
            public string Reference { get; set; }

            /// <summary>
            /// Read as an int in the response, so the same code 0123 would come back as 123.
            /// </summary>
            [JsonProperty("Otp")]
            public int Otp { get; set; }

            [JsonProperty("Recipient")]
            public string Recipient { get; set; }

            /// <summary>
            /// Stays false when the response has no IsValidOtp key.
            /// </summary>
            [JsonProperty("IsValidOtp")]
            public bool IsValidOtp { get; set; }
        }
    }
}
