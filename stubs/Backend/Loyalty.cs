// Stand-in for the loyalty customer service (base .../LoyaltyAPI/v2/LoyaltyService.svc): looks a member up
// by mobile number or member QR among the seeded members. Not the real service.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Backend
{
    public static class Loyalty
    {
        public static JToken Handle(Store st, Req r)
        {
            if (!Store.Eq(r.Seg(0), "json") || !Store.Eq(r.Seg(1), "KEEDI_POS_Customer_Details")) return null;
            // The kiosk sends the mobile number typed or the member QR scanned; the other one is empty.
            string mobile = r.B("mobileNo"), qr = r.B("qrCode");
            var member = Store.Arr(st.Seed, "loyaltyMembers").OfType<JObject>()
                .FirstOrDefault(m => (!string.IsNullOrWhiteSpace(mobile) && Store.Eq(Store.Str(m, "phone"), mobile)) || (!string.IsNullOrWhiteSpace(qr) && Store.Eq(Store.Str(m, "qr"), qr)));
            if (member == null) return new JObject { ["isLoyalty"] = false, ["message"] = "member not found" };
            return new JObject
            {
                ["isLoyalty"] = true, ["memberId"] = member["memberId"], ["firstName"] = member["firstName"], ["lastName"] = member["lastName"],
                ["phone"] = member["phone"], ["tier"] = member["tier"], ["message"] = "Success"
            };
        }
    }
}
