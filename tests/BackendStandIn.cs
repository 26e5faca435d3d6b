using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace DropOff.Tests
{
    /// <summary>
    /// Starts the backend stand-in (stubs/Backend) in this process on a free port, from the seed.json copied
    /// beside the tests, and points the appSettings keys at it as the start script does in the .exe.config.
    /// </summary>
    public sealed class BackendStandIn : IDisposable
    {
        public readonly Backend.Server Server;
        public string Url => Server.BaseUrl;

        public BackendStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new Backend.Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            Server.Start();
            foreach (var setting in Settings(Url)) SetAppSetting(setting.Key, setting.Value);
        }

        /// <summary>The appSettings keys and their values for a stand-in at the given base URL.</summary>
        public static Dictionary<string, string> Settings(string url) => new Dictionary<string, string>
        {
            ["DropOffAPI"] = url + "/dropoffwebapi/api", ["ServerlessAPI"] = url + "/posserverless/api", ["POSWebAPI"] = url + "/poswebapi",
            ["FirstmilePosAPI"] = url + "/firstmile-pos-api/api", ["LoyaltyAPI"] = url + "/LoyaltyAPI/v2/LoyaltyService.svc",
            ["DRABENEXFrinedsAPI"] = url + "/friend-business-api/api", ["KPartnerAPI"] = url + "/partner", ["OTPAPI"] = url + "/OTP-Api/api",
            ["getLinkDropoff"] = url + "/poswebapi/pos/getLinkDropoff"
        };

        /// <summary>
        /// Mono builds a new AppSettings collection on every read from its cached Configuration, so the key goes
        /// there; .NET Framework caches one read-only collection, which is opened for the change.
        /// </summary>
        public static void SetAppSetting(string key, string value)
        {
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            if (system?.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(system) is Configuration config)
            {
                config.AppSettings.Settings.Remove(key);
                config.AppSettings.Settings.Add(key, value);
                return;
            }
            var settings = ConfigurationManager.AppSettings;
            typeof(System.Collections.Specialized.NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, false);
            settings[key] = value;
        }

        public void Dispose() => Server.Stop();
    }
}
