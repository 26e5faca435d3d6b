/*
 * Reprints the license plate for a consignment from the shipment stored through clsDatabase rather
 * than from the API, and passes null packages. Printer messages and a missing shipment are both
 * logged and shown in a dialog. No print status is sent afterwards, unlike in the
 * PrintLicensePlate that takes a consignment number.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.Dropoff;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.Printer
{
	public static class RePrintLicensePlateExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static void ReprintLicensePlate(this string consignment)
		{
			_logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
			string lblnotice = "";
			string lblnotice2 = "";
			string lblnotice3 = "";
			// The using block disposes the database helper even when printing throws; such
			// exceptions are not caught here and reach the caller.
			using (clsDatabase clsDatabase = new clsDatabase())
			{
				ShipmentInfoDetail shipment = clsDatabase.GetShipmentInfoDetail(consignment);
				if (shipment != null)
				{
					// Null is passed for the packages here, whereas the consignment-number
					// PrintLicensePlate passes the fetched package list.
					PrintLicensePlateExtension.PrintLicensePlate(shipment, ref lblnotice, ref lblnotice2, ref lblnotice3, null);

					if (lblnotice != "")
					{
						_logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Label: " + lblnotice + " " + lblnotice2 + " " + lblnotice3);
						MessageForm.vMessageOK(lblnotice, lblnotice2, lblnotice3, "Print Label", "Yes");
					}
				}
				else
				{
					_logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label: ไม่พบข้อมูล " + consignment + " กรุณาติดต่อเจ้าหน้าที่");
					MessageForm.vMessageOK("ไม่พบข้อมูล", consignment, "กรุณาติดต่อเจ้าหน้าที่", "Print Label", "Yes");
				}
			}
			_logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
		}
	}
}
