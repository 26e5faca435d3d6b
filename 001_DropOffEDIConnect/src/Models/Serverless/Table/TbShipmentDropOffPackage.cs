/*
 * Row shape for one package of a shipment, identified by ConsignmentNo plus PackageNo, with
 * weight, dimensions, batch, and scan and export stamps.
 */
using System;

namespace DropOff_EDI_Connect.Models.Serverless.Table
{
    public class TbShipmentDropOffPackage
    {
        public string ConsignmentNo { get; set; }
        /// <summary>
        /// PackageNo is the only non-nullable number, so an unset row reads as package 0.
        /// </summary>
        public int PackageNo { get; set; }
        public double? Weight { get; set; }
        public string PackageType { get; set; }
        public double? Length { get; set; }
        public double? Breadth { get; set; }
        public double? Height { get; set; }
        public string BatchNo { get; set; }
        public bool? ScanSip { get; set; }
        public DateTime? ScanSipDate { get; set; }
        public bool? ScanPup { get; set; }
        public DateTime? ScanPupDate { get; set; }
        public bool? Exported { get; set; }
        public DateTime? ExportedDate { get; set; }
    }
}
