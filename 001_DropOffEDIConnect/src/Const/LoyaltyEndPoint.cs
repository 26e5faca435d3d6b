/*
 * Holds the relative path of the customer-details JSON endpoint.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace DropOff_EDI_Connect.Const
{
    public class LoyaltyEndPoint
    {
        public const string customerDetails = "json/KEEDI_POS_Customer_Details";
    }
}
