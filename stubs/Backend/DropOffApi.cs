// Stand-in for the DropOff API (base .../dropoffwebapi/api): shipment creation for server-mode counters,
// receipts sent up from the local database, cancellations, package counts, Grab deposits and click counts.
// Not the real service; answers from the seed and the in-memory state.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Backend
{
    public static class DropOffApi
    {
        public static JToken Handle(Store st, Req r)
        {
            switch (r.Key)
            {
                case "v2/shipment":
                    return st.CreateShipment(r.B("consignmentNo"), r.B("branchId"), (bool?)r.Body?["isGetShipmentBsd"] ?? false);
                case "shipment/savereceived":
                    return SaveReceived(st, r);
                case "shipment/cancelshipmentdrop":
                    return Cancel(st, r);
                case "shipment/updateshipmentlot":
                    {
                        var s = st.Shipment(r.B("consignmentNo"));
                        int total = (int?)r.Body?["totalPackage"] ?? 0;
                        if (s == null) return Store.St("403", "consignment " + r.B("consignmentNo") + " not found");
                        if (total < 1) return Store.St("402", "totalPackage must be at least 1");
                        var pkgs = (JArray)s["packages"];
                        while (pkgs.Count > total) pkgs.RemoveAt(pkgs.Count - 1);
                        while (pkgs.Count < total) pkgs.Add(new JObject { ["consignmentNo"] = s["consignmentNo"], ["packageNo"] = pkgs.Count + 1, ["packageType"] = pkgs.Last?["packageType"], ["dimWeight"] = 0, ["dimLength"] = 1, ["dimBreadth"] = 1, ["dimHeight"] = 1 });
                        s["totalPackage"] = total;
                        st.List("lots").Add(new JObject { ["received"] = Store.Now, ["data"] = r.Body });
                        return Store.St("200");
                    }
                case "shipment/saveshipmentforgrab":
                    {
                        var booking = Store.Find(Store.Arr(st.Seed, "bookings"), "bookingNo", r.B("bookingNo"));
                        if (booking == null) return Store.St("403", "booking " + r.B("bookingNo") + " not found");
                        st.List("grab").Add(new JObject { ["source"] = "dropoff", ["received"] = Store.Now, ["data"] = r.Body });
                        return Store.St("200");
                    }
                case "eventhistory/save":
                    {
                        var events = st.Obj("events");
                        foreach (var e in Store.Arr(r.Body, "EventClickList"))
                        {
                            string key = Store.Str(e, "BranchId") + "|" + Store.Str(e, "Date") + "|" + Store.Str(e, "EventName");
                            events[key] = ((int?)events[key] ?? 0) + ((int?)e["Count"] ?? 0);
                        }
                        return new JObject { ["statusCode"] = "200", ["statusDesc"] = "Success", ["IsSuccess"] = true, ["ErrorMessage"] = null };
                    }
            }
            return null;
        }

        /// <summary>A receipt made by a server-mode counter: its consignments become received under the counter's own number.</summary>
        static JObject SaveReceived(Store st, Req r)
        {
            string branch = r.B("branchId"), receivedNo = r.B("receivedNo");
            var detail = Store.Arr(r.Body, "packageDetail");
            st.List("savedReceived").Add(new JObject { ["received"] = Store.Now, ["data"] = r.Body });
            if (string.IsNullOrWhiteSpace(receivedNo) || detail.Count == 0) return Store.St("402", "no received number or package detail");
            var nos = detail.Select(d => Store.Str(d, "consignmentNo")).Distinct().ToList();
            var missing = nos.Where(n => st.EnsureShipment(n, branch) == null).ToList();
            if (missing.Count > 0) return Store.St("403", "consignment not found: " + string.Join(",", missing));
            foreach (var d in detail)
            {
                var pkg = st.Shipment(Store.Str(d, "consignmentNo"))["packages"].FirstOrDefault(p => (int)p["packageNo"] == ((int?)d["packageNo"] ?? 0));
                if (pkg == null) continue;
                pkg["packageType"] = d["packageType"];
                pkg["dimWeight"] = d["packageWeight"];
                pkg["dimLength"] = d["packageLength"];
                pkg["dimBreadth"] = d["packageBreadth"];
                pkg["dimHeight"] = d["packageHeight"];
            }
            st.Receive(receivedNo, branch, nos.Select(st.Shipment), "dropoff");
            return Store.St("200");
        }

        /// <summary>Cancelled consignments leave their receipt (marked cancelled there) and may be dropped again.</summary>
        static JObject Cancel(Store st, Req r)
        {
            var rows = Store.Arr(r.Body, "ConsignmentStatus");
            st.List("cancels").Add(new JObject { ["received"] = Store.Now, ["data"] = r.Body });
            var missing = rows.Select(c => Store.Str(c, "ConsignmentNo")).Where(n => string.IsNullOrEmpty(Store.Str(st.Shipment(n), "receivedNo"))).ToList();
            if (missing.Count > 0) return Store.St("403", "not received: " + string.Join(",", missing));
            foreach (var c in rows)
            {
                var s = st.Shipment(Store.Str(c, "ConsignmentNo"));
                ((JObject)st.Receipt(Store.Str(s, "receivedNo"))["canceled"])[Store.Str(s, "consignmentNo")] = Store.Str(c, "StatusDate") ?? Store.Now;
                s["receivedNo"] = "";
            }
            return Store.St("200");
        }
    }
}
