// Stand-in for the remote services' data: the seed (what the central system knows at start) and the
// in-memory state that the requests build up. Shared by every handler group.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Backend
{
    public class Store
    {
        public readonly JObject Seed;
        public readonly JObject State = new JObject();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public readonly string BaseUrl;
        public readonly Random Rnd = new Random();

        public Store(JObject seed, string baseUrl)
        {
            Seed = seed;
            BaseUrl = baseUrl;
            foreach (var k in new[] { "shipments", "receipts", "counters", "queues", "features", "friends", "bookings", "otp", "events", "devices" })
                State[k] = new JObject();
            foreach (var k in new[] { "temp", "savedReceived", "cancels", "lots", "grab", "kafka", "sfPrints", "logins" })
                State[k] = new JArray();
            State["closedDays"] = Seed["closedDays"]?.DeepClone() ?? new JArray();
            foreach (JObject b in Arr(Seed, "branches"))
                Obj("features")[Str(b["profile"], "branchId")] = Arr(Seed, "features").DeepClone();
            foreach (JObject c in Arr(Seed, "consignments").Where(c => Eq(Str(c, "payerId"), "KERRYFRIENDS")))
                Obj("friends")[Str(c, "consignmentNo")] = new JObject { ["statusCode"] = "dropoff_waiting", ["printStatusCode"] = "", ["droppedLocation"] = "", ["estDeliveryDate"] = null };
            foreach (JObject b in Arr(Seed, "bookings"))
                Obj("bookings")[Str(b, "bookingNo")] = new JObject { ["deposited"] = false, ["branchId"] = null, ["depositedAt"] = null };
            Files[Str(Seed["version"], "zipName") ?? "dropoff_setup.zip"] = BuildZip();
        }

        #region helpers
        public static string Str(JToken t, string k)
        {
            var v = (t as JObject)?.GetValue(k, StringComparison.OrdinalIgnoreCase);
            return v == null || v.Type == JTokenType.Null ? null : v.ToString();
        }
        public static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        public static JArray Arr(JToken t, string k) => (t as JObject)?.GetValue(k, StringComparison.OrdinalIgnoreCase) as JArray ?? new JArray();
        public JObject Obj(string k) => (JObject)State[k];
        public JArray List(string k) => (JArray)State[k];
        public static JObject St(string code, string desc = null) => new JObject { ["statusCode"] = code, ["statusDesc"] = desc ?? (code == "200" ? "Success" : "") };
        public static string Now => DateTime.Now.ToString("s", CultureInfo.InvariantCulture);
        public static JObject Find(JArray a, string k, string v) => a.OfType<JObject>().FirstOrDefault(o => Eq(Str(o, k), v));

        public JObject Branch(string id) => Arr(Seed, "branches").OfType<JObject>().FirstOrDefault(b => Eq(Str(b["profile"], "branchId"), id));
        public JObject SeedCon(string no) => Find(Arr(Seed, "consignments"), "consignmentNo", no);
        public JObject Payer(string id) => Find(Arr(Seed, "payers"), "payerid", id);
        public JObject Shipment(string no) => no == null ? null : Obj("shipments").Properties().FirstOrDefault(p => Eq(p.Name, no))?.Value as JObject;

        /// <summary>Sorting data for a postal code (and sub-district when the seed lists several rows for it).</summary>
        public JObject Postal(string postalCode, string subDistrict)
        {
            var rows = Arr(Seed, "postalCodes").OfType<JObject>().Where(p => Str(p, "postalCode") == postalCode).ToList();
            return rows.FirstOrDefault(p => Eq(Str(p, "subDistrict"), subDistrict)) ?? rows.FirstOrDefault();
        }

        /// <summary>Transit days of the service counted from the given day, skipping the seeded active holidays, at the service's commit time.</summary>
        public string EstDelDate(string serviceCode, DateTime from)
        {
            var svc = Find(Arr(Seed, "services"), "serviceCode", serviceCode);
            int days = (int?)svc?["transitDay"] ?? 1;
            var holidays = Arr(Seed, "holidays").OfType<JObject>().Where(h => (bool?)h["isActive"] ?? true).Select(h => ((DateTime)h["holidayDate"]).Date).ToList();
            var d = from.Date;
            while (days > 0) { d = d.AddDays(1); if (!holidays.Contains(d)) days--; }
            var commit = svc?["commitTime"] != null ? ((DateTime)svc["commitTime"]).TimeOfDay : new TimeSpan(22, 0, 0);
            return d.Add(commit).ToString("s", CultureInfo.InvariantCulture);
        }
        #endregion

        #region shipments and receipts
        /// <summary>
        /// The create-shipment answer shared by DropOff API v2/Shipment and Serverless DropOff/Shipment:
        /// 200 with the shipment, 004 when already received (or a Friends parcel), 002 unknown consignment,
        /// 003 payer not allowed, 503 no route (or part of it missing) for the recipient's postal code.
        /// </summary>
        public JObject CreateShipment(string no, string branchId, bool bsd)
        {
            var res = new JObject { ["status"] = null, ["isMDE"] = false, ["shipmentInfo"] = null, ["receivedInfo"] = null };
            var existing = Shipment(no);
            var con = SeedCon(no);
            if (existing != null && !string.IsNullOrEmpty(Str(existing, "receivedNo")) || con != null && Eq(Str(con, "payerId"), "KERRYFRIENDS"))
            {
                var s = existing ?? con;
                res["status"] = St("004", "consignment already received");
                res["receivedInfo"] = new JObject
                {
                    ["branchId"] = Str(s, "branchId") ?? "", ["consignmentNo"] = Str(s, "consignmentNo"),
                    ["receivedNo"] = Str(s, "receivedNo") ?? "", ["location"] = Str(s, "branchId") ?? "", ["payerId"] = Str(s, "payerId")
                };
                return res;
            }
            if (con == null) { res["status"] = St("002", "consignment " + no + " not found"); return res; }
            var payer = Payer(Str(con, "payerId"));
            if (payer == null || !Eq(Str(payer, "payer_status"), "True") || !Eq(Str(payer, "payer_drop_off"), "True"))
            {
                res["status"] = St("003", "payer " + Str(con, "payerId") + " cannot drop off");
                return res;
            }
            var ship = existing ?? NewShipment(con, payer, branchId, bsd);
            res["shipmentInfo"] = Info(ship);
            if (!bsd && new[] { "routeCode", "linehualRoute", "dcCode", "batchType" }.Any(k => string.IsNullOrEmpty(Str(ship, k))))
            {
                res["status"] = St("503", "no route for postal code " + Str(ship, "recipientPostalCode"));
                return res;
            }
            Obj("shipments")[Str(ship, "consignmentNo")] = ship;
            res["status"] = St("200");
            return res;
        }

        public JObject NewShipment(JObject con, JObject payer, string branchId, bool bsd)
        {
            var s = (JObject)con.DeepClone();
            var postal = Postal(Str(con, "recipientPostalCode"), Str(con, "recipientSubDistrict"));
            void Set(string k, JToken v) { if (string.IsNullOrEmpty(Str(s, k))) s[k] = v; }
            Set("custId", payer?["cust_id"]);
            Set("payerName", payer?["payer_name"]);
            Set("recipientPostalCodeId", postal?["postalCodeId"]);
            Set("routeCode", postal?["delRoute"]);
            Set("linehualRoute", postal?["lineHual"]);
            Set("dcCode", postal?["dc"]);
            Set("dcZone", postal?["dcZone"]);
            Set("batchType", postal?["presortOption"]);
            var pkgs = Arr(s, "packages");
            foreach (JObject p in pkgs) p["consignmentNo"] = s["consignmentNo"];
            s["packages"] = pkgs;
            s["totalPackage"] = pkgs.Count;
            s["isBsd"] = bsd;
            s["branchId"] = branchId;
            s["createdDate"] = Now;
            s["estDelDate"] = EstDelDate(Str(s, "serviceCode"), DateTime.Now);
            s["receivedNo"] = "";
            return s;
        }

        /// <summary>ShipmentInfoDetail shape: the shipment without its package rows.</summary>
        public static JObject Info(JObject ship)
        {
            var o = (JObject)ship.DeepClone();
            o.Remove("packages");
            return o;
        }

        /// <summary>Creates the shipment from the seed if the central state does not hold it yet (server-mode receipts come in this way).</summary>
        public JObject EnsureShipment(string no, string branchId)
        {
            var s = Shipment(no);
            if (s != null) return s;
            var con = SeedCon(no);
            if (con == null) return null;
            s = NewShipment(con, Payer(Str(con, "payerId")), branchId, false);
            Obj("shipments")[Str(s, "consignmentNo")] = s;
            return s;
        }

        /// <summary>The branch's next receipt number that no receipt holds yet, server-mode receipts sent in included.</summary>
        public string NextReceivedNo(string branchId)
        {
            string no;
            do
            {
                int n = ((int?)Obj("counters")[branchId] ?? 0) + 1;
                Obj("counters")[branchId] = n;
                no = "D" + branchId + n.ToString("D8");
            }
            while (Receipt(no) != null);
            return no;
        }

        /// <summary>Links the consignments to a receipt (new or existing) and marks them received at the branch.</summary>
        public JObject Receive(string receivedNo, string branchId, IEnumerable<JObject> ships, string source)
        {
            var r = Obj("receipts")[receivedNo] as JObject;
            if (r == null)
            {
                var user = Arr(Branch(branchId), "users").FirstOrDefault();
                r = new JObject
                {
                    ["receivedNo"] = receivedNo, ["receivedDate"] = Now, ["branchId"] = branchId, ["source"] = source,
                    ["userId"] = Str(user, "userId"), ["userName"] = Str(user, "userName"), ["consignments"] = new JArray(), ["canceled"] = new JObject()
                };
                Obj("receipts")[receivedNo] = r;
            }
            foreach (var s in ships)
            {
                s["receivedNo"] = receivedNo;
                s["branchId"] = branchId;
                if (!Arr(r, "consignments").Any(c => Eq((string)c, Str(s, "consignmentNo")))) ((JArray)r["consignments"]).Add(Str(s, "consignmentNo"));
            }
            return r;
        }

        public JObject Receipt(string receivedNo) => receivedNo == null ? null : Obj("receipts").Properties().FirstOrDefault(p => Eq(p.Name, receivedNo))?.Value as JObject;

        /// <summary>Receipt head and detail rows in the lower-case shape of ResSaveReceivedModel.</summary>
        public JObject ReceiptModel(JObject r)
        {
            var prof = Branch(Str(r, "branchId"))?["profile"];
            var cons = Arr(r, "consignments").Select(c => Shipment((string)c)).Where(s => s != null).ToList();
            var canceled = (JObject)r["canceled"];
            var detail = new JArray(cons.Select(s => new JObject
            {
                ["consignmentNo"] = s["consignmentNo"], ["recipientName"] = s["recipientName"], ["recipientMobile"] = s["recipientMobile1"],
                ["recepientPostalcode"] = s["recipientPostalCode"], ["senderName"] = s["senderName"], ["qty"] = s["totalPackage"],
                ["totalPackage"] = s["totalPackage"], ["payerId"] = s["payerId"], ["routeCode"] = s["routeCode"],
                ["canceled"] = canceled[Str(s, "consignmentNo")] != null, ["canceledDate"] = canceled[Str(s, "consignmentNo")], ["estDeldate"] = s["estDelDate"]
            }));
            var head = new JObject
            {
                ["receivedNo"] = r["receivedNo"], ["receivedDate"] = r["receivedDate"], ["branchId"] = r["branchId"],
                ["totalShipments"] = cons.Count, ["totalBoxes"] = cons.Sum(s => (int)s["totalPackage"]), ["totalPackage"] = cons.Sum(s => (int)s["totalPackage"]),
                ["companyName"] = prof?["companyName"], ["companyAddress1"] = prof?["address1"], ["companyAddress2"] = prof?["address2"],
                ["companyTaxId"] = prof?["taxID"], ["companyTelephone"] = prof?["telephone"], ["userId"] = r["userId"], ["userName"] = r["userName"],
                ["canceledCon"] = canceled.Count > 0
            };
            return new JObject { ["status"] = St("200"), ["tb_ReceivedDropOffHead"] = head, ["tb_ReceivedDropOffDetail"] = detail };
        }
        #endregion

        #region files
        byte[] BuildZip()
        {
            using (var ms = new MemoryStream())
            {
                // The installer stand-in (stubs/Setup), with the offered version after its own bytes.
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                using (var w = new BinaryWriter(zip.CreateEntry("setup.exe").Open()))
                {
                    w.Write(File.ReadAllBytes(typeof(Setup.Program).Assembly.Location));
                    w.Write(Encoding.UTF8.GetBytes(Setup.Program.VersionMark + Str(Seed["version"], "dropoff_version")));
                }
                return ms.ToArray();
            }
        }

        /// <summary>A minimal valid one-page PDF with a blank label-sized page.</summary>
        public static byte[] BlankPdf()
        {
            var objs = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>", "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 283 425] /Resources << >> >>" };
            var sb = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objs.Length; i++) { offsets.Add(sb.Length); sb.Append((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n"); }
            int xref = sb.Length;
            sb.Append("xref\n0 " + (objs.Length + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) sb.Append(o.ToString("D10") + " 00000 n \n");
            sb.Append("trailer\n<< /Size " + (objs.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
        #endregion
    }
}
