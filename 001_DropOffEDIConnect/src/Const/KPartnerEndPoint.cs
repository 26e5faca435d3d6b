/*
 * Holds one relative API path, a versioned information endpoint, as a constant.
 */
using BusCom;
using DropOff_EDI_Connect.Extension;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DropOff_EDI_Connect.Const
{
    public class KPartnerEndPoint
    {
        public const string getInformation = "oms/v2/information";
    }
}
