/*
 * Describes one package of a consignment by number, description, type and dimensions; each
 * dimension defaults to 1, and dimWeight defaults to 0 but can be null.
 */
namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class Package
    {
        public string consignmentNo = string.Empty;
        public int packageNo = 0;
        public double? dimWeight = 0;
        public string packageDesc = string.Empty;
        public string packageType = string.Empty;
        public double dimLength = 1;
        public double dimBreadth = 1;
        public double dimHeight = 1;
    }
}
