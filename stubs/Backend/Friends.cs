// Stand-in for the Friends business service (base .../friend-business-api/api/v1): a sender's batches, their
// consignments and the print-label and drop status updates. Not the real service; answers from the seed and
// the in-memory state.
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Backend
{
    public static class Friends
    {
        public static JToken Handle(Store st, Req r)
        {
            if (!Store.Eq(r.Seg(0), "external")) return null;
            string what = (r.Seg(1) + "/" + r.Seg(2) + "/" + r.Seg(3)).ToLowerInvariant();
            if (what == "consignment-batch//") return Batches(st, r.Q("keyword"), r.Q("batchStatusCode"));
            if (what == "consignment//") return Consignments(st, r.Q("batchNo"), r.Q("consignmentStatusCode"));
            if (what == "consignment/update/print-label" || what == "consignment/update/status")
            {
                var rows = Store.Arr(r.Body, "consignments");
                var unknown = rows.Select(c => Store.Str(c, "consignmentNo")).Where(n => Status(st, n) == null).ToList();
                if (rows.Count == 0 || unknown.Count > 0) return new JObject { ["success"] = false, ["errorMsg"] = "consignment not found: " + string.Join(",", unknown) };
                foreach (var c in rows)
                {
                    var s = Status(st, Store.Str(c, "consignmentNo"));
                    if (r.Seg(3) == "print-label") s["printStatusCode"] = c["statusCode"];
                    else { s["statusCode"] = c["statusCode"]; s["droppedLocation"] = c["droppedLocation"]; s["estDeliveryDate"] = c["estDeliveryDate"]; }
                }
                return new JObject { ["success"] = true };
            }
            if (Store.Eq(r.Seg(1), "consignment") && r.Parts.Length == 3) return Detail(st, r.Seg(2));
            return null;
        }

        static JObject Status(Store st, string no) => no == null ? null : st.Obj("friends").Properties().FirstOrDefault(p => Store.Eq(p.Name, no))?.Value as JObject;

        static JObject Sender(Store st, string keyword) =>
            Store.Arr(st.Seed["friends"], "senders").OfType<JObject>().FirstOrDefault(s => Store.Eq(Store.Str(s, "mobile"), keyword) || Store.Eq(Store.Str(s, "qr")?.Split(':').Last(), keyword));

        static IEnumerable<JObject> AllBatches(Store st) => Store.Arr(st.Seed["friends"], "senders").SelectMany(s => Store.Arr(s, "batches")).OfType<JObject>();

        /// <summary>A batch waits while any of its consignments still waits for drop-off.</summary>
        static string BatchStatus(Store st, JObject b) =>
            Store.Arr(b, "consignments").Any(c => Store.Str(Status(st, (string)c), "statusCode") == "dropoff_waiting") ? "dropoff_waiting" : "dropoff_confirmed";

        static JObject Batches(Store st, string keyword, string status)
        {
            var sender = Sender(st, keyword);
            if (sender == null) return new JObject { ["success"] = false, ["errorMsg"] = "sender " + keyword + " not found" };
            var list = Store.Arr(sender, "batches").OfType<JObject>().Where(b => string.IsNullOrEmpty(status) || BatchStatus(st, b) == status);
            return new JObject { ["success"] = true, ["data"] = new JObject { ["batches"] = new JArray(list.Select(b => new JObject { ["batchNo"] = b["batchNo"], ["batchStatusCode"] = BatchStatus(st, b), ["total"] = Store.Arr(b, "consignments").Count })) } };
        }

        static JObject Consignments(Store st, string batchNo, string status)
        {
            var batch = AllBatches(st).FirstOrDefault(b => Store.Eq(Store.Str(b, "batchNo"), batchNo));
            if (batch == null) return new JObject { ["success"] = false, ["errorMsg"] = "batch " + batchNo + " not found" };
            var rows = Store.Arr(batch, "consignments").Select(c => st.SeedCon((string)c)).Where(c => c != null)
                .Select(c => new { c, s = Status(st, Store.Str(c, "consignmentNo")) })
                .Where(x => string.IsNullOrEmpty(status) || Store.Str(x.s, "statusCode") == status);
            return new JObject
            {
                ["success"] = true,
                ["data"] = new JObject
                {
                    ["consignments"] = new JArray(rows.Select(x => new JObject
                    {
                        ["consignmentNo"] = x.c["consignmentNo"], ["refNo"] = x.c["refNo"], ["senderName"] = x.c["senderName"], ["receiverName"] = x.c["recipientName"],
                        ["statusCode"] = x.s["statusCode"], ["printStatusCode"] = x.s["printStatusCode"], ["ServiceCode"] = x.c["serviceCode"]
                    }))
                }
            };
        }

        /// <summary>ConsignmentDetailResponse for one Friends consignment; also the answer of Serverless DropOff/get-shipment-kf.</summary>
        public static JObject Detail(Store st, string no)
        {
            var c = st.SeedCon(no);
            var s = Status(st, no);
            if (c == null || s == null) return new JObject { ["success"] = false, ["errorMsg"] = "consignment " + no + " not found", ["data"] = null };
            var postal = st.Postal(Store.Str(c, "recipientPostalCode"), Store.Str(c, "recipientSubDistrict"));
            var pkgs = Store.Arr(c, "packages");
            var data = new JObject();
            foreach (var k in "consignmentNo senderName senderAddress senderProvince senderMobile1 senderMobile2 senderTelephone recipientName recipientAddress recipientDistrict recipientProvince recipientMobile1 recipientMobile2 recipientTelephone specialNote serviceCode codType refNo merchantId".Split(' '))
                data[k] = c[k];
            data["custId"] = st.Payer(Store.Str(c, "payerId"))?["cust_id"];
            data["senderZipcode"] = c["senderPostalCode"];
            data["recipientSubdistrict"] = c["recipientSubDistrict"];
            data["recipientZipcode"] = c["recipientPostalCode"];
            data["codAmount"] = ((decimal?)c["codAmount"] ?? 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            data["declareValue"] = (int?)c["declareValue"] ?? 0;
            data["totPkg"] = pkgs.Count;
            data["routeCode"] = postal?["delRoute"];
            data["linehualRoute"] = postal?["lineHual"];
            data["dcCode"] = postal?["dc"];
            data["dcZone"] = postal?["dcZone"];
            data["batchType"] = postal?["presortOption"];
            data["statusCode"] = s["statusCode"];
            data["printStatusCode"] = s["printStatusCode"];
            data["packages"] = new JArray(pkgs.Select(p => new JObject
            {
                ["packageNo"] = p["packageNo"], ["weight"] = (string)p["dimWeight"], ["sizeId"] = p["packageType"], ["sizeDesc"] = p["packageDesc"],
                ["length"] = (string)p["dimLength"], ["breadth"] = (string)p["dimBreadth"], ["height"] = (string)p["dimHeight"]
            }));
            return new JObject { ["success"] = true, ["errorMsg"] = null, ["data"] = data };
        }
    }
}
