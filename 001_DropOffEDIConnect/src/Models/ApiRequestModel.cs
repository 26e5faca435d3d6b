using System.Collections;
using System.Net.Http;

namespace DropOff_EDI_Connect.Models
{
    /// <summary>
    /// One web API call as ApiExtension.Send builds it: baseUrl + endpoint with htParameter as the
    /// query string, data as the JSON body of POST and PUT.
    /// </summary>
    public class ApiRequestModel
    {
        public HttpMethod method { get; set; }
        public string baseUrl { get; set; }
        public string endpoint { get; set; }
        public Hashtable htParameter { get; set; }
        public string appId { get; set; }
        public string appKey { get; set; }
        public string apiKey { get; set; }
        public string authType { get; set; }
        public string accessToken { get; set; }
        public string contentType { get; set; }
        public object data { get; set; }
    }
}
