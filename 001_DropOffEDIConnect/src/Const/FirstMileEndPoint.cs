/*
 * Holds two relative booking API paths; the detail path must be formatted with one value for its
 * placeholder.
 */
using BusCom;
using DropOff_EDI_Connect.Extension;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DropOff_EDI_Connect.Const
{
    public class FirstMileEndPoint
    {
        public const string bookingdetail = "v1/booking/bookingdetail/{0}";
        public const string bookingdeposit = "v1/booking/deposit";
    }
}
