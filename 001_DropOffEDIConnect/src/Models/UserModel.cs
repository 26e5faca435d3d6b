using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace DropOff_EDI_Connect.Models
{
    /// <summary>
    /// A user row from tb_User. host_name and ip start as this machine's name and IPv4 address.
    /// </summary>
    public class UserModel
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string PWD { get; set; }
        public short Status { get; set; }
        public DateTime LastLogin { get; set; }
        public string host_name { get; set; } = Dns.GetHostName();
        public string ip { get; set; } = LocalIp();

        private static string LocalIp()
        {
            try
            {
                return Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? string.Empty;
            }
            catch (SocketException)
            {
                return string.Empty;
            }
        }
    }
}
