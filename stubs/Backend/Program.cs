// Stand-in for the remote JSON services the counter program and its updater call (Serverless, DropOff API,
// POSWeb, KPartner, Friends, Firstmile, OTP, Loyalty). Not the real services: one HttpListener on 127.0.0.1,
// state kept in memory, started from seed.json. Usage: Backend.exe <port> [seed.json]
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Backend
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var server = new Server(port, seed);
            server.Start();
            Console.WriteLine("Backend listening on " + server.BaseUrl + "/ (seed " + seed + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>One request as the handlers see it: path segments after the backend prefix, query and JSON body.</summary>
    public class Req
    {
        public string Method;
        public string[] Parts;
        public NameValueCollection Query;
        public JToken Body;
        public string Seg(int i) => i < Parts.Length ? Parts[i] : "";
        public string Key => (Seg(0) + "/" + Seg(1)).ToLowerInvariant();
        public string Q(string k) => Query[k] ?? Query.AllKeys.Where(a => a != null && a.Equals(k, StringComparison.OrdinalIgnoreCase)).Select(a => Query[a]).FirstOrDefault();
        public string B(string k) => Store.Str(Body, k);
    }

    public class Server
    {
        readonly HttpListener listener = new HttpListener();
        public readonly Store Store;
        public string BaseUrl { get; }

        public Server(int port, string seedPath)
        {
            BaseUrl = "http://127.0.0.1:" + port;
            Store = new Store(JObject.Parse(File.ReadAllText(seedPath, Encoding.UTF8)), BaseUrl);
            listener.Prefixes.Add(BaseUrl + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Stop(); listener.Close(); }

        void Serve(HttpListenerContext ctx)
        {
            var rq = ctx.Request;
            string path = Uri.UnescapeDataString(rq.Url.AbsolutePath);
            string raw = new StreamReader(rq.InputStream, Encoding.UTF8).ReadToEnd();
            JToken body = null;
            try { if (raw.Length > 0) body = JToken.Parse(raw); } catch (JsonException) { }   // the updater sends malformed JSON
            int code = 200;
            byte[] bytes;
            string type = "application/json; charset=utf-8";
            try
            {
                JToken result;
                lock (Store)
                {
                    if (path.StartsWith("/files/", StringComparison.OrdinalIgnoreCase))
                    {
                        string name = path.Substring(7);
                        if (Store.Files.TryGetValue(name, out bytes)) { Console.WriteLine(rq.HttpMethod + " " + path + " -> 200 file"); Reply(ctx, 200, name.EndsWith(".pdf") ? "application/pdf" : "application/zip", bytes); return; }
                        result = null;
                    }
                    else if (path.TrimEnd('/').Equals("/state", StringComparison.OrdinalIgnoreCase))
                        result = Store.State;
                    else
                        result = Route(path, rq.HttpMethod, rq.QueryString, body);
                }
                if (result == null) { code = 404; result = new JObject { ["status"] = Store.St("404", "no such endpoint " + rq.HttpMethod + " " + path) }; }
                bytes = Encoding.UTF8.GetBytes(result.ToString(Formatting.None));
            }
            catch (Exception ex)
            {
                code = 500;
                bytes = Encoding.UTF8.GetBytes(new JObject { ["status"] = Store.St("500", ex.Message) }.ToString(Formatting.None));
            }
            Console.WriteLine(rq.HttpMethod + " " + rq.Url.PathAndQuery + " -> " + code);
            Reply(ctx, code, type, bytes);
        }

        static void Reply(HttpListenerContext ctx, int code, string type, byte[] bytes)
        {
            try
            {
                ctx.Response.StatusCode = code;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception) { }
        }

        /// <summary>Each backend has its own path prefix, mirroring the path part of its base URL.</summary>
        JToken Route(string path, string method, NameValueCollection query, JToken body)
        {
            var groups = new (string prefix, Func<Store, Req, JToken> handler)[]
            {
                ("/posserverless/api/", Serverless.Handle),
                ("/dropoffwebapi/api/", DropOffApi.Handle),
                ("/poswebapi/", PosWeb.Handle),
                ("/firstmile-pos-api/api/", Firstmile.Handle),
                ("/friend-business-api/api/v1/", Friends.Handle),
                ("/partner/", KPartner.Handle),
                ("/OTP-Api/api/OTP/v1/", Otp.Handle),
                ("/LoyaltyAPI/v2/LoyaltyService.svc/", Loyalty.Handle),
            };
            foreach (var g in groups)
            {
                if (!path.StartsWith(g.prefix, StringComparison.OrdinalIgnoreCase)) continue;
                var req = new Req { Method = method, Query = query, Body = body, Parts = path.Substring(g.prefix.Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries) };
                return g.handler(Store, req);
            }
            return null;
        }
    }
}
