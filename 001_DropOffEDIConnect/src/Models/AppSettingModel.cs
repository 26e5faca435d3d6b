/*
 * Plain holder of a base URL with an app id and key.
 */
namespace DropOff_EDI_Connect.Models
{
    public class AppSettingModel
    {
        public string BaseUrl { get; set; }
        public string AppId { get; set; }
        public string AppKey { get; set; }
    }
}
