// Stand-in for the POSWeb service (base .../poswebapi): version and payers, feature settings, queue numbers,
// cut-off time, sorting data by postal code, already-dropped check, label cloud print, drop-status events and
// the updater's download link. Not the real service; answers from the seed and the in-memory state.
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;

namespace Backend
{
    public static class PosWeb
    {
        public static JToken Handle(Store st, Req r)
        {
            var version = st.Seed["version"];
            switch (r.Key)
            {
                case "pos/getlinkdropoff":
                    return new JObject { ["dropoff_version"] = version["dropoff_version"], ["dropoff_version_download"] = st.BaseUrl + "/files/" + Store.Str(version, "zipName") };
                case "pos/getdropoffinfo":
                    {
                        st.Obj("devices")[r.B("deviceName") ?? "?"] = new JObject { ["branchId"] = r.B("branchId"), ["assemblyVersion"] = r.B("assemblyVersion"), ["date"] = Store.Now };
                        var b = st.Branch(r.B("branchId"));
                        return new JObject
                        {
                            ["DROPOFF"] = new JObject
                            {
                                ["tb_System_Master"] = new JObject { ["dropoff_version"] = version["dropoff_version"], ["newest_version"] = version["dropoff_version"] },
                                ["tb_devices_dropoff"] = new JObject { ["enable_update"] = ((bool)version["enable_update"]).ToString().ToLowerInvariant() },
                                ["tb_payer"] = st.Seed["payers"],
                                ["tb_branch_config"] = b?["branchConfig"]
                            }
                        };
                    }
                case "pos/feature-setting":
                    return r.Method == "GET" ? GetFeatures(st, r.Q("branch_Id")) : SetFeatures(st, r);
                case "queue/increase":
                    {
                        string branch = r.B("branchId"), type = r.B("type");
                        if (st.Branch(branch) == null || string.IsNullOrWhiteSpace(type))
                            return new JObject { ["Success"] = false, ["ResponseCode"] = 400, ["Message"] = "unknown branch or queue type", ["Value"] = null };
                        string key = branch + "|" + type + "|" + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                        int n = ((int?)st.Obj("queues")[key] ?? 0) + 1;
                        st.Obj("queues")[key] = n;
                        return new JObject { ["Success"] = true, ["ResponseCode"] = 200, ["Message"] = "Success", ["Value"] = new JObject { ["type"] = type, ["runningId"] = n } };
                    }
                case "cutoff-time/":
                    {
                        var b = st.Branch(r.Q("branch_id"));
                        if (b == null) return new JObject { ["ResponseCode"] = 404, ["Message"] = "branch not found", ["Result"] = null };
                        var cut = DateTime.Today.Add(TimeSpan.Parse(Store.Str(b, "cutoffTime") ?? "17:00", CultureInfo.InvariantCulture));
                        return new JObject { ["ResponseCode"] = 200, ["Message"] = "Success", ["Result"] = new JObject { ["branch_id"] = b["profile"]["branchId"], ["cutoff_time"] = cut.ToString("s", CultureInfo.InvariantCulture) } };
                    }
                case "postalcode/getdc":
                    {
                        var p = st.Postal(r.Q("postalCode"), r.Q("subDistrict"));
                        if (p == null) return new JObject { ["Success"] = false, ["Message"] = "postal code not found", ["Value"] = null };
                        return new JObject
                        {
                            ["Success"] = true, ["Message"] = "Success",
                            ["Value"] = new JObject { ["PostalCode"] = p["postalCode"], ["SubDistrict"] = p["subDistrict"], ["Linehaul"] = p["lineHual"], ["DelRoute"] = p["delRoute"], ["DcCode"] = p["dc"], ["DcZone"] = p["dcZone"], ["PresortOption"] = p["presortOption"] }
                        };
                    }
                case "dropoff/get_shipment_already":
                    {
                        var s = st.Shipment(r.B("consignment_no"));
                        string rno = Store.Str(s, "receivedNo");
                        return string.IsNullOrEmpty(rno)
                            ? new JObject { ["info"] = new JObject { ["code"] = "200", ["desc"] = "not dropped", ["received"] = "", ["location"] = "" } }
                            : new JObject { ["info"] = new JObject { ["code"] = "004", ["desc"] = "already dropped", ["received"] = rno, ["location"] = s["branchId"] } };
                    }
                case "sf/cloud-print":
                    {
                        var body = r.Body is JArray a ? a.FirstOrDefault() : r.Body;
                        string con = Store.Str(body?["shipment_mde"], "consignment_no") ?? Store.Str(body, "ConsignmentNo");
                        if (string.IsNullOrWhiteSpace(con)) return new JObject { ["success"] = false, ["errorMessage"] = "no consignment", ["obj"] = null };
                        string token = Guid.NewGuid().ToString("N");
                        var pdf = Store.BlankPdf();
                        st.Files["sf/" + token + ".pdf"] = pdf;
                        st.List("sfPrints").Add(new JObject { ["consignmentNo"] = con, ["token"] = token, ["received"] = Store.Now, ["data"] = r.Body });
                        return new JObject
                        {
                            ["success"] = true, ["errorMessage"] = null, ["requestId"] = Store.Str(body, "requestId") ?? token,
                            ["obj"] = new JObject
                            {
                                ["fileType"] = "pdf", ["sysCode"] = "DOF", ["templateCode"] = "LP",
                                ["files"] = new JArray(new JObject { ["areaNo"] = 1, ["documentSize"] = pdf.Length, ["pageCount"] = 1, ["pageNo"] = 1, ["seqNo"] = 1, ["token"] = token, ["url"] = st.BaseUrl + "/files/sf/" + token + ".pdf" })
                            }
                        };
                    }
                case "kafka/sync-drop-status":
                    {
                        string con = Store.Str(r.Body, "consignment-no");
                        if (string.IsNullOrWhiteSpace(con)) return Store.St("402", "no consignment-no");
                        st.List("kafka").Add(new JObject { ["consignmentNo"] = con, ["detail"] = r.Body["detail"], ["received"] = Store.Now });
                        return Store.St("200");
                    }
            }
            return null;
        }

        static JObject GetFeatures(Store st, string branch)
        {
            var f = st.Obj("features")[branch ?? ""] ?? st.Seed["features"];
            return new JObject { ["app_name"] = "DOF", ["feature_settings"] = f.DeepClone() };
        }

        static JObject SetFeatures(Store st, Req r)
        {
            var branches = (bool?)r.Body?["all_branches"] == true ? st.Obj("features").Properties().Select(p => p.Name).ToList() : Store.Arr(r.Body, "branches").Select(b => (string)b).ToList();
            if (branches.Count == 0) return Store.St("402", "no branch");
            foreach (var app in Store.Arr(r.Body, "app_feature_settings").Where(a => Store.Eq(Store.Str(a, "app_name"), "DOF")))
                foreach (var b in branches)
                {
                    var list = st.Obj("features")[b] as JArray ?? (JArray)(st.Obj("features")[b] = st.Seed["features"].DeepClone());
                    foreach (var f in Store.Arr(app, "feature_settings"))
                    {
                        var cur = Store.Find(list, "name", Store.Str(f, "name"));
                        if (cur == null) list.Add(cur = new JObject { ["name"] = f["name"] });
                        cur["active"] = (bool?)f["active"] ?? false;
                    }
                }
            return Store.St("200");
        }
    }
}
