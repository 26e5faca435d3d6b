// Stand-in for the OTP service (base .../OTP-Api/api/OTP/v1): makes one-time passwords, "delivers" them by
// writing them to this program's stdout as an SMS gateway would, and verifies them. Not the real service.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Backend
{
    public static class Otp
    {
        public static JToken Handle(Store st, Req r)
        {
            if (!Store.Eq(r.Seg(0), "OTP")) return null;
            if (Store.Eq(r.Seg(1), "Verify")) return Verify(st, r);
            if (Store.Eq(r.Seg(1), "Resend"))
            {
                var o = Find(st, r.Seg(2));
                return o == null ? new JObject { ["Status"] = 404, ["StatusDetail"] = "reference " + r.Seg(2) + " not found" } : Send(st, o);
            }
            string mobile = r.Seg(1).Length > 0 ? r.Seg(1) : r.B("PhoneNumber");
            if (mobile == null || mobile.Length != 10 || !mobile.All(char.IsDigit))
                return new JObject { ["Status"] = 400, ["StatusDetail"] = "invalid mobile number " + mobile };
            string reference;
            do reference = new string(Enumerable.Range(0, 6).Select(_ => (char)('A' + st.Rnd.Next(26))).ToArray()); while (st.Obj("otp")[reference] != null);
            var otp = new JObject { ["Reference"] = reference, ["Token"] = Guid.NewGuid().ToString("N"), ["Recipient"] = mobile };
            st.Obj("otp")[reference] = otp;
            return Send(st, otp);
        }

        static JObject Find(Store st, string refOrToken) =>
            st.Obj("otp").Properties().Select(p => (JObject)p.Value).FirstOrDefault(o => Store.Eq(Store.Str(o, "Reference"), refOrToken) || Store.Str(o, "Token") == refOrToken);

        /// <summary>A new code of the seeded length (otpLength, 6 by default) for the reference, valid for the seeded minutes.</summary>
        static JObject Send(Store st, JObject otp)
        {
            int len = (int?)st.Seed["otpLength"] ?? 6;
            string code = new string(Enumerable.Range(0, len).Select(_ => (char)('0' + st.Rnd.Next(10))).ToArray());
            var now = DateTime.Now;
            var expiry = now.AddMinutes((int?)st.Seed["otpMinutes"] ?? 5);
            otp["Code"] = code;
            otp["Used"] = false;
            otp["CreatedDate"] = now;
            otp["ExpiryDate"] = expiry;
            Console.WriteLine("OTP " + otp["Recipient"] + " " + code + " ref " + otp["Reference"]);
            return new JObject
            {
                ["Status"] = 200, ["StatusDetail"] = "Success", ["Token"] = otp["Token"], ["Reference"] = otp["Reference"], ["InitiateSource"] = "DROPOFF",
                ["Module"] = "DROPOFF", ["Recipient"] = otp["Recipient"], ["RecipientType"] = "SMS",
                ["ExpiryDate"] = expiry, ["ExpiryDateTimestamp"] = new DateTimeOffset(expiry).ToUnixTimeSeconds(),
                ["CreatedDate"] = now, ["CreatedDateTimestamp"] = new DateTimeOffset(now).ToUnixTimeSeconds()
            };
        }

        /// <summary>Valid once, for the right reference (or token), code and time.</summary>
        static JObject Verify(Store st, Req r)
        {
            var otp = Find(st, r.B("Reference")) ?? Find(st, r.B("Token"));
            string given = r.B("Otp");
            bool ok = otp != null && !(bool)otp["Used"] && given == Store.Str(otp, "Code") && DateTime.Now <= (DateTime)otp["ExpiryDate"];
            if (ok) otp["Used"] = true;
            int.TryParse(given, out int number);
            return new JObject { ["Token"] = otp?["Token"], ["Reference"] = otp?["Reference"] ?? r.B("Reference"), ["Otp"] = number, ["Recipient"] = otp?["Recipient"], ["IsValidOtp"] = ok };
        }
    }
}
