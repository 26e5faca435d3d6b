/*
 * Sends one blocking HTTP request with a UTF-8 JSON body and returns the whole reply read as UTF-8
 * text.
 */
using System.IO;
using System.Net;
using System.Text;

namespace DropoffAutoUpdate
{
    /// <summary>
    /// Sends a request body as JSON and hands back the reply text; errors reach the caller as exceptions.
    /// </summary>
    public class APIHelper
    {
        public string WebApiHelper(string url, string body, string method)
        {
            // This setting is process-wide, so it also applies to later connections made by other
            // code.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.ContentType = "application/json";
            // A null body is sent as an empty one, giving a ContentLength of 0.
            byte[] data = Encoding.UTF8.GetBytes(body ?? string.Empty);
            request.ContentLength = data.Length;
            // The stream is closed before GetResponse so the body is complete when the reply is
            // requested.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
