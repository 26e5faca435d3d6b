// Stand-in for the Firstmile POS service (base .../firstmile-pos-api/api): Grab booking detail and deposit.
// Not the real service; reads and marks the seeded bookings.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Backend
{
    public static class Firstmile
    {
        public static JToken Handle(Store st, Req r)
        {
            string what = (r.Seg(0) + "/" + r.Seg(1) + "/" + r.Seg(2)).ToLowerInvariant();
            if (what == "v1/booking/bookingdetail")
            {
                var b = Store.Find(Store.Arr(st.Seed, "bookings"), "bookingNo", r.Seg(3));
                if (b == null) return new JObject { ["error"] = true, ["code"] = "404", ["message"] = "booking " + r.Seg(3) + " not found", ["result"] = new JArray() };
                var mark = st.Obj("bookings")[(string)b["bookingNo"]];
                return new JObject
                {
                    ["error"] = false, ["code"] = "200", ["message"] = (bool)mark["deposited"] ? "deposited at " + mark["branchId"] : "waiting",
                    ["result"] = new JArray(Store.Arr(b, "consignments").Select(c => st.SeedCon((string)c)).Where(c => c != null).Select(c => new JObject
                    {
                        ["bookingNo"] = b["bookingNo"], ["consignment"] = c["consignmentNo"], ["sender_name"] = c["senderName"], ["sender_mobile"] = c["senderMobile1"],
                        ["recipient_name"] = c["recipientName"], ["recipient_mobile"] = c["recipientMobile1"], ["recipient_address"] = c["recipientAddress"],
                        ["recipient_subdistrict"] = c["recipientSubDistrict"], ["recipient_district"] = c["recipientDistrict"], ["recipient_province"] = c["recipientProvince"],
                        ["recipient_zipcode"] = c["recipientPostalCode"], ["price"] = c["totalAmount"] ?? 0, ["serviceCode"] = c["serviceCode"]
                    }))
                };
            }
            if (what == "v1/booking/deposit")
            {
                string no = r.B("consignmentNo");
                var mark = st.Obj("bookings").Properties().FirstOrDefault(p => Store.Eq(p.Name, no))?.Value;
                if (mark == null) return new JObject { ["error"] = true, ["code"] = "404", ["message"] = "booking " + no + " not found" };
                if ((bool)mark["deposited"]) return new JObject { ["error"] = true, ["code"] = "409", ["message"] = "booking already deposited at " + mark["branchId"] };
                mark["deposited"] = true;
                mark["branchId"] = r.B("branchId");
                mark["depositedAt"] = Store.Now;
                return new JObject { ["error"] = false, ["code"] = "200", ["message"] = "Success" };
            }
            return null;
        }
    }
}
