// Stand-in for the partner order service (base .../partner): sorting data for a recipient address.
// Not the real service; looks the postal code up in the seed.
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class KPartner
    {
        public static JToken Handle(Store st, Req r)
        {
            if (r.Key != "oms/v2" || !Store.Eq(r.Seg(2), "information")) return null;
            var p = st.Postal(r.Q("recipientPostalCode"), r.Q("recipientSubDistrict"));
            if (p == null) return new JObject { ["success"] = 404, ["message"] = "postal code " + r.Q("recipientPostalCode") + " not found", ["data"] = null };
            return new JObject
            {
                ["success"] = 200, ["message"] = "Success",
                ["data"] = new JObject { ["consignmentNo"] = r.Q("consignmentNo"), ["lineHual"] = p["lineHual"], ["delRoute"] = p["delRoute"], ["dc"] = p["dc"], ["dcZone"] = p["dcZone"], ["presortOption"] = p["presortOption"] }
            };
        }
    }
}
