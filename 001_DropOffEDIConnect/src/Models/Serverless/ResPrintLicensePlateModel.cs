/*
 * Reply pairing a status with a shipment record and its package list, typed with the Dropoff
 * models rather than the table classes.
 */
using DropOff_EDI_Connect.Models.Dropoff;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResPrintLicensePlateModel
    {
        public StatusModel status { get; set; }
        public ShipmentInfoDetail tb_ShipmentDropOff { get; set; }
        public List<Package> tb_ShipmentDropOffPackage { get; set; }
    }

}
