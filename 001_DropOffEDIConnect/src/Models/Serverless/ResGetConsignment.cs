/*
 * Reply bundling a status with one shipment row and its package rows; either may be null when
 * absent from the reply.
 */
using DropOff_EDI_Connect.Models.Serverless.Table;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResGetConsignment
    {
        public StatusModel status { get; set; }
        public TbShipmentDropOff shipmentDropOff { get; set; }
        public List<TbShipmentDropOffPackage> shipmentDropOffPackages { get; set; }
    }
}
