/*
 * Sends one JSON HTTP request described by an ApiRequestModel and deserializes the reply into a
 * type the caller chooses. It also defines an exception type that can carry a numeric code. Send
 * builds the URL with UrlCombineHelper, appends the non-blank query parameters, adds auth and app
 * headers, writes a JSON body for POST and PUT, then reads the whole response. Failures inside the
 * request block are logged through a shared static file logger and become default(TResult) rather
 * than exceptions, so callers must check for null or zero results.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension
{
    public class ApiException : Exception
    {
        public ApiException()
        {
        }

        public ApiException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructors taking obj start the message with obj's runtime type name, so obj must not
        /// be null or GetType throws before the exception exists.
        /// </summary>
        public ApiException(object obj, string message) : base($"{obj.GetType().Name} {message}")
        {
        }

        /// <summary>
        /// displayMessage wins when it has any non-whitespace text, otherwise internalMessage is
        /// used: an Order object with (" ", "timeout") gives "Order timeout".
        /// </summary>
        public ApiException(object obj, string displayMessage, string internalMessage) : base($"{obj.GetType().Name} {(string.IsNullOrWhiteSpace(displayMessage) ? internalMessage : displayMessage)}")
        {
        }

        public int Number { get; set; }
        public ApiException(int number, string text1, string text2) : base($"{text1} {text2}")
        {
            Number = number;
        }

        public ApiException(object obj, int number, string text1, string text2) : base($"{obj.GetType().Name} {text1} {text2}")
        {
            Number = number;
        }
    }

    public static class ApiExtension
    {
        /// <summary>
        /// Created once when the class is first used and shared by every Send call, with log
        /// entries tagged by ApiExtension.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// underscore chooses the header spelling: true sends App_ID, App_Key and api_key, while
        /// false sends AppID and AppKey and no api key. Errors from URL building and query assembly
        /// happen before the try block and reach the caller.
        /// </summary>
        public static TResult Send<TResult>(this ApiRequestModel apiRequestModel, bool underscore = true)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            var url = UrlCombineHelper(apiRequestModel.baseUrl, apiRequestModel.endpoint);
            if (apiRequestModel.htParameter != null)
            {
                // count tracks only the parameters actually appended, so a skipped blank value
                // never uses up the leading '?'. For example {a: "x y", b: null, c: "1"} gives
                // url?a=x%20y&c=1.
                var count = 0;
                foreach (var keys in apiRequestModel.htParameter.Keys)
                {
                    if (apiRequestModel.htParameter[keys] != null &&
                        !string.IsNullOrWhiteSpace(apiRequestModel.htParameter[keys].ToString()))
                    {
                        if (count == 0)
                            url = $"{url}?{keys}={Uri.EscapeDataString(apiRequestModel.htParameter[keys].ToString())}";
                        else
                            url = $"{url}&{keys}={Uri.EscapeDataString(apiRequestModel.htParameter[keys].ToString())}";
                        count++;
                    }
                }
            }


            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Web Api URL: {url}");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Web Api Request: {JsonConvert.SerializeObject(apiRequestModel.data, Formatting.Indented)}");

            // This is a process-wide ServicePointManager setting, so it limits every later
            // HttpWebRequest in the process to TLS 1.2, not just this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                var request = WebRequest.Create(url) as HttpWebRequest;
                if (apiRequestModel.baseUrl.IndexOf("https://10.112.85.175/firstmile-booking-api/api") > -1)
                {
                    request.ServerCertificateValidationCallback
                        = (sender, certificate, chain, sslPolicyErrors) => true;
                }
                request.AllowAutoRedirect = true;
                request.ContentType = "application/json";
                request.Method = apiRequestModel.method.Method;
                if (!string.IsNullOrWhiteSpace(apiRequestModel.authType))
                    request.Headers.Add("Authorization", $"{apiRequestModel.authType} {apiRequestModel.accessToken}");
                if (underscore)
                {
                    if (!string.IsNullOrWhiteSpace(apiRequestModel.appId))
                        request.Headers.Add("App_ID", $"{apiRequestModel.appId}");
                    if (!string.IsNullOrWhiteSpace(apiRequestModel.appKey))
                        request.Headers.Add("App_Key", $"{apiRequestModel.appKey}");
                    if (!string.IsNullOrWhiteSpace(apiRequestModel.apiKey))
                        request.Headers.Add("api_key", $"{apiRequestModel.apiKey}");
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(apiRequestModel.appId))
                        request.Headers.Add("AppID", $"{apiRequestModel.appId}");
                    if (!string.IsNullOrWhiteSpace(apiRequestModel.appKey))
                        request.Headers.Add("AppKey", $"{apiRequestModel.appKey}");
                }
                request.KeepAlive = true;
                // Only POST and PUT write a body; GET, DELETE and any other verb go straight to
                // GetResponse.
                switch (apiRequestModel.method.Method)
                {
                    case "GET":
                    case "DELETE":
                        break;
                    case "POST":
                    case "PUT":
                        var requestJson = JsonConvert.SerializeObject(apiRequestModel.data);
                        var jsonData = Encoding.UTF8.GetBytes(requestJson);
                        // ContentLength must be the UTF-8 byte count, not the string length: "é"
                        // is one char but two bytes.
                        request.ContentLength = jsonData.Length;
                        var streamData = request.GetRequestStream();
                        streamData.Write(jsonData, 0, jsonData.Length);
                        streamData.Close();
                        break;
                }
                string readerResult;
                // GetResponse throws WebException for failing HTTP statuses as well as network
                // errors, so non-success replies reach the handler below, never the deserializer.
                using (var response = request.GetResponse() as HttpWebResponse)
                using (var httpReader = new StreamReader(response.GetResponseStream()))
                {
                    readerResult = httpReader.ReadToEnd();
                }
                // An empty body yields null for reference types; malformed or mismatched JSON
                // throws into the general catch.
                var result = JsonConvert.DeserializeObject<TResult>(readerResult);
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Web Api return: {JsonConvert.SerializeObject(result, Formatting.Indented)}");
                return result;
            }
            catch (WebException ex)
            {
                // Only timeouts open a modal warning with the URL, which blocks the calling thread
                // until dismissed.
                if (ex.Status == WebExceptionStatus.Timeout)
                {
                    _logger.Fatal(ex, $"Timeout urlApi: {url}| json: {JsonConvert.SerializeObject(apiRequestModel.data, Formatting.Indented)}");
                    MessageBox.Show("API url : " + url, "Timeout", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                    _logger.Fatal(ex, $"Error urlApi: {url}| json: {JsonConvert.SerializeObject(apiRequestModel.data, Formatting.Indented)}");
                ex.Response?.Close();
                // default(TResult) does not tell the caller which failure occurred.
                return default(TResult);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error urlApi: {url}| json: {JsonConvert.SerializeObject(apiRequestModel.data, Formatting.Indented)}");
                return default(TResult);
            }
            finally
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
        }

        /// <summary>
        /// Joins with exactly one slash: "base/api/" and "/orders" give "base/api/orders". A blank
        /// relativeUrl returns baseUrl untouched, and a blank baseUrl throws ArgumentNullException.
        /// </summary>
        private static string UrlCombineHelper(string baseUrl, string relativeUrl)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                throw new ArgumentNullException(nameof(baseUrl));
            if (string.IsNullOrWhiteSpace(relativeUrl))
                return baseUrl;
            baseUrl = baseUrl.TrimEnd('/');
            relativeUrl = relativeUrl.TrimStart('/');
            return $"{baseUrl}/{relativeUrl}";
        }
    }
}
