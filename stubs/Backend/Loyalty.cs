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
            // Any value of the request (body fields or query) may carry the key: a mobile number or a member QR.
            var keys = r.Query.AllKeys.Select(k => r.Query[k]).ToList();
            if (r.Body != null) keys.AddRange(r.Body.Type == JTokenType.Object ? r.Body.SelectTokens("..*").OfType<JValue>().Select(v => v.ToString()) : new[] { r.Body.ToString() });
            var member = Store.Arr(st.Seed, "loyaltyMembers").OfType<JObject>()
                .FirstOrDefault(m => keys.Any(k => !string.IsNullOrWhiteSpace(k) && (Store.Eq(Store.Str(m, "phone"), k) || Store.Eq(Store.Str(m, "qr"), k) || Store.Eq(Store.Str(m, "memberId"), k))));
            if (member == null) return new JObject { ["isLoyalty"] = false, ["message"] = "member not found" };
            return new JObject
            {
                ["isLoyalty"] = true, ["memberId"] = member["memberId"], ["firstName"] = member["firstName"], ["lastName"] = member["lastName"],
                ["phone"] = member["phone"], ["tier"] = member["tier"], ["message"] = "Success"
            };
        }
    }
}
