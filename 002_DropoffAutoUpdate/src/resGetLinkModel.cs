namespace DropoffModel
{
    /// <summary>
    /// Reply of pos/getLinkDropoff: the version on offer and the address of its setup zip.
    /// </summary>
    public class resGetLinkModel
    {
        public string dropoff_version { get; set; }
        public string dropoff_version_download { get; set; }
    }
}
