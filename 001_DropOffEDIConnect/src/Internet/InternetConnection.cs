using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;

namespace DropOff_EDI_Connect.Internet
{
    public class InternetConnection
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Connected when a network interface other than loopback is up, or else when the POSWeb
        /// server host answers a TCP connect within three seconds.
        /// </summary>
        public bool CheckInternetConnection()
        {
            if (NetworkInterface.GetIsNetworkAvailable()) return true;
            try
            {
                var uri = new Uri(MasterData.sApiPosWeb.urlApi);
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(uri.Host, uri.Port).Wait(3000) && client.Connected;
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                return false;
            }
        }
    }
}
