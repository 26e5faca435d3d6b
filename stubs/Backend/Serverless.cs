// Stand-in for the Serverless service (base .../posserverless/api): shipments, packages, receipts, master data,
// end-of-day, log-in. Not the real service; answers from the seed and the in-memory state.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Backend
{
    public static class Serverless
    {
        public static JToken Handle(Store st, Req r)
        {
            string arg = r.Seg(2);
            switch (r.Key)
            {
                case "dropoff/shipment":
                    return st.CreateShipment(r.B("consignmentNo"), r.B("branchId"), (bool?)r.Body?["isGetShipmentBsd"] ?? false);
                case "dropoff/getconsignment":
                    return GetConsignment(st, arg);
                case "dropoff/getreceipt":
                    return GetReceipt(st, arg);
                case "dropoff/savereceivedbyconsignment":
                    return SaveReceived(st, r);
                case "print/printreceiveddropoff":
                    {
                        var rc = st.Receipt(r.Q("receivedNo"));
                        return rc != null ? st.ReceiptModel(rc) : new JObject { ["status"] = Store.St("403", "received no " + r.Q("receivedNo") + " not found") };
                    }
                case "print/printlicenceplatedropoff":
                    {
                        var s = st.Shipment(r.Q("consignmentNo"));
                        if (s == null) return new JObject { ["status"] = Store.St("403", "consignment " + r.Q("consignmentNo") + " not found") };
                        return new JObject { ["status"] = Store.St("200"), ["tb_ShipmentDropOff"] = Store.Info(s), ["tb_ShipmentDropOffPackage"] = s["packages"].DeepClone() };
                    }
                case "dropoff/savetempshipment":
                    return SaveTemp(st, r);
                case "dropoff/gettempshipmentdetail":
                    return TempSummary(st, arg, "200");
                case "dropoff/get-shipment-kf":
                    {
                        var detail = Friends.Detail(st, r.B("consignmentNo"));
                        if ((bool)detail["success"]) st.EnsureShipment(r.B("consignmentNo"), r.B("branchCode"));
                        return detail;
                    }
                case "dropoff/saveshipmentgrab":
                    {
                        // The booking's consignment becomes a shipment of the branch, ready to be received.
                        var con = r.B("consignment");
                        if (st.EnsureShipment(con, r.B("branchId")) == null) return Store.St("403", "consignment " + con + " not found");
                        st.List("grab").Add(new JObject { ["source"] = "serverless", ["received"] = Store.Now, ["data"] = r.Body });
                        return Store.St("200");
                    }
                case "dropoff/login":
                    {
                        var user = Store.Find(Store.Arr(st.Branch(r.B("branchId")), "users"), "userId", r.B("userId"));
                        if (user == null) return new JObject { ["status"] = Store.St("403", "user not found") };
                        var token = Guid.NewGuid().ToString("N");
                        st.List("logins").Add(new JObject { ["branchId"] = r.B("branchId"), ["userId"] = r.B("userId"), ["computerName"] = r.B("computerName"), ["token"] = token, ["date"] = Store.Now });
                        return new JObject { ["status"] = Store.St("200"), ["branchId"] = r.B("branchId"), ["userId"] = user["userId"], ["userName"] = user["userName"], ["computerName"] = r.B("computerName"), ["token"] = token };
                    }
                case "account/getpassworddropoff":
                    {
                        var b = st.Branch(arg);
                        return b == null ? new JObject { ["status"] = Store.St("403", "branch not found") } : new JObject { ["status"] = Store.St("200"), ["password"] = b["password"] };
                    }
                case "masterdata/getmasterdata":
                    {
                        var b = st.Branch(arg);
                        if (b == null) return new JObject();
                        return new JObject
                        {
                            ["profile"] = b["profile"], ["services"] = st.Seed["services"], ["operationHolidays"] = st.Seed["holidays"],
                            ["branchOpen"] = b["branchOpen"], ["branchConfig"] = b["branchConfig"]
                        };
                    }
                case "masterdata/getbranchconfig":
                    {
                        var b = st.Branch(arg);
                        return new JObject { ["status"] = b == null ? Store.St("403", "branch not found") : Store.St("200"), ["branchConfig"] = b?["branchConfig"] };
                    }
                case "eod/geteodalready":
                    // closeStatus true lets the counter work on that day; a closed day answers false, as the callers read it.
                    return new JObject { ["closeStatus"] = !st.List("closedDays").Any(d => (string)d == arg + "|" + r.Q("reportDate") || (string)d == r.Q("reportDate")) };
            }
            return null;
        }

        static JObject GetConsignment(Store st, string no)
        {
            if (string.IsNullOrWhiteSpace(no)) return new JObject { ["status"] = Store.St("402", "no consignment number") };
            var s = st.Shipment(no);
            if (s == null) return new JObject { ["status"] = Store.St("403", "consignment " + no + " not found") };
            var head = new JObject();
            foreach (var k in "custId consignmentNo payerId payerName senderName senderAddress senderProvince senderMobile1 senderMobile2 senderTelephone recipientName recipientAddress recipientSubDistrict recipientDistrict recipientProvince recipientPostalCodeId recipientMobile1 recipientMobile2 recipientTelephone specialNote serviceCode codAmount codType declareValue refNo merchantId routeCode linehualRoute receivedNo totalAmount dcCode dcZone batchType createdDate".Split(' '))
                if (s[k] != null) head[char.ToUpper(k[0]) + k.Substring(1)] = s[k];
            head["SenderZipcode"] = s["senderPostalCode"];
            head["RecipientZipcode"] = s["recipientPostalCode"];
            head["TotPkg"] = s["totalPackage"];
            head["Qty"] = s["totalPackage"];
            head["DropOffLoacation"] = s["branchId"];
            var pkgs = new JArray(s["packages"].Select(p => new JObject
            {
                ["ConsignmentNo"] = s["consignmentNo"], ["PackageNo"] = p["packageNo"], ["Weight"] = p["dimWeight"], ["PackageType"] = p["packageType"],
                ["Length"] = p["dimLength"], ["Breadth"] = p["dimBreadth"], ["Height"] = p["dimHeight"], ["ScanSip"] = false, ["ScanPup"] = false
            }));
            return new JObject { ["status"] = Store.St("200"), ["shipmentDropOff"] = head, ["shipmentDropOffPackages"] = pkgs };
        }

        static JObject GetReceipt(Store st, string no)
        {
            if (string.IsNullOrWhiteSpace(no)) return new JObject { ["status"] = Store.St("402", "no received number") };
            var r = st.Receipt(no);
            if (r == null) return new JObject { ["status"] = Store.St("403", "received no " + no + " not found") };
            var m = st.ReceiptModel(r);
            var h = (JObject)m["tb_ReceivedDropOffHead"];
            var head = new JObject
            {
                ["ReceivedNo"] = h["receivedNo"], ["ReceivedDate"] = h["receivedDate"], ["BranchId"] = h["branchId"], ["CompanyName"] = h["companyName"],
                ["CompanyAddress1"] = h["companyAddress1"], ["CompanyAddress2"] = h["companyAddress2"], ["CompanyTelephone"] = h["companyTelephone"],
                ["CompanyTaxid"] = h["companyTaxId"], ["UserId"] = h["userId"], ["UserName"] = h["userName"], ["TotalShipment"] = h["totalShipments"],
                ["TotalBoxes"] = h["totalBoxes"], ["IsCanceledCon"] = h["canceledCon"]
            };
            var detail = new JArray(m["tb_ReceivedDropOffDetail"].Select(d => new JObject
            {
                ["ReceivedNo"] = no, ["ConsignmentNo"] = d["consignmentNo"], ["Qty"] = d["qty"], ["PayerId"] = d["payerId"], ["RecepientMobile"] = d["recipientMobile"],
                ["RecepientName"] = d["recipientName"], ["SenderName"] = d["senderName"], ["IsCanceled"] = d["canceled"], ["CanceledDate"] = d["canceledDate"]
            }));
            return new JObject { ["status"] = Store.St("200"), ["receiptHead"] = head, ["receiptDetail"] = detail };
        }

        /// <summary>Assigns the branch's next received number to the listed consignments, which must have been created and not yet received.</summary>
        static JObject SaveReceived(Store st, Req r)
        {
            string branch = r.B("fromBranch");
            var nos = Store.Arr(r.Body, "consignmentNo").Select(t => (string)t).ToList();
            if (nos.Count == 0) return new JObject { ["status"] = Store.St("402", "no consignment") };
            if (st.Branch(branch) == null) return new JObject { ["status"] = Store.St("403", "branch " + branch + " not found") };
            var missing = nos.Where(n => st.Shipment(n) == null).ToList();
            if (missing.Count > 0) return new JObject { ["status"] = Store.St("403", "consignment not found: " + string.Join(",", missing)) };
            var done = nos.Where(n => !string.IsNullOrEmpty(Store.Str(st.Shipment(n), "receivedNo"))).ToList();
            if (done.Count > 0) return new JObject { ["status"] = Store.St("500", "already received: " + string.Join(",", done)) };
            var receipt = st.Receive(st.NextReceivedNo(branch), branch, nos.Select(st.Shipment), "serverless");
            return st.ReceiptModel(receipt);
        }

        /// <summary>Stores one package's weight and size for the branch's open (not yet received) shipments.</summary>
        static JObject SaveTemp(Store st, Req r)
        {
            var s = st.Shipment(r.B("consignmentNo"));
            int pkgNo = (int?)r.Body?["packageNo"] ?? 0;
            var pkg = s?["packages"].FirstOrDefault(p => (int)p["packageNo"] == pkgNo);
            if (pkg == null) return new JObject { ["status"] = Store.St("403", "package " + pkgNo + " of " + r.B("consignmentNo") + " not found") };
            pkg["dimWeight"] = r.Body["weightDim"];
            pkg["dimBreadth"] = r.Body["dimWidth"];
            pkg["dimLength"] = r.Body["dimLength"];
            pkg["dimHeight"] = r.Body["dimHeight"];
            var temp = st.List("temp");
            var row = temp.OfType<JObject>().FirstOrDefault(t => Store.Eq(Store.Str(t, "consignmentNo"), Store.Str(s, "consignmentNo")) && (int)t["packageNo"] == pkgNo);
            if (row == null) temp.Add(row = new JObject { ["id"] = temp.Count + 1, ["consignmentNo"] = s["consignmentNo"], ["packageNo"] = pkgNo });
            row["branchId"] = r.B("branchId");
            row["dimWeight"] = r.Body["weightDim"];
            row["sendSource"] = r.B("sendSource");
            return TempSummary(st, r.B("branchId"), "200");
        }

        static JObject TempSummary(Store st, string branch, string code)
        {
            var rows = st.List("temp").OfType<JObject>().Where(t => Store.Eq(Store.Str(t, "branchId"), branch) && string.IsNullOrEmpty(Store.Str(st.Shipment(Store.Str(t, "consignmentNo")), "receivedNo"))).ToList();
            return new JObject
            {
                ["status"] = Store.St(code), ["totalCon"] = rows.Select(t => Store.Str(t, "consignmentNo")).Distinct().Count(), ["totalBox"] = rows.Count,
                ["shipmentDetail"] = new JArray(rows.Select(t => new JObject { ["id"] = t["id"], ["consignmentNo"] = t["consignmentNo"], ["packageNo"] = t["packageNo"], ["dimWeight"] = t["dimWeight"] }))
            };
        }
    }
}
