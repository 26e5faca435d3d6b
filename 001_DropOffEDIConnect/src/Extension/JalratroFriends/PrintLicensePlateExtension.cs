/*
 * Prints the license plate labels for one consignment from freshly fetched detail, then records
 * print status MDE. Each outcome is signalled with a success or error sound. True is returned only
 * when the detail has shipment and package parts, the printer leaves no message and the status
 * update succeeds. A printer message is logged and shown before false is returned.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.JalratroFriends;
using DropOff_EDI_Connect.Sound;
using System;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class PrintLicensePlateExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
		static SoundHelper sound = new SoundHelper();

		public static bool PrintLicensePlate(this string consignmentNo)
		{
			try
			{
				ConsignmentConvertModel consignmentConvert = consignmentNo.GetConsignmentDetail();
				if (!(consignmentConvert != null && consignmentConvert.shipmentInfoDetail != null && consignmentConvert.packages != null))
				{
					sound.Sound_SIP_Error2();
					return false;
				}
				string strTmpMessageBox = "";
				string strTmpMessage2 = "";
				string strTmpMessage3 = "";
				// The printer reports a problem only through the first ref message; an empty first
				// message is taken as a successful print.
				Printer.PrintLicensePlateExtension.PrintLicensePlate(consignmentConvert.shipmentInfoDetail, ref strTmpMessageBox, ref strTmpMessage2, ref strTmpMessage3, consignmentConvert.packages);

				if (strTmpMessageBox == "")
				{
					// The status is updated only after printing, so a print whose update fails
					// still returns false; UpdatePrintLabel shows its own warning in that case.
					if (!consignmentNo.UpdatePrintLabel("MDE"))
					{
						sound.Sound_SIP_Error2();
						return false;
					}
					sound.Sound_SIP_Success2();
					return true;
				}
				else
				{
					sound.Sound_SIP_Error2();
					_logger.Info($"{MethodBase.GetCurrentMethod().Name}|Print Label: {strTmpMessageBox} {strTmpMessage2} {strTmpMessage3}");
					MessageForm.vMessageOK(strTmpMessageBox, strTmpMessage2, strTmpMessage3, "Print Label", "Yes");
					return false;
				}
			}
			catch (Exception ex)
			{
				sound.Sound_SIP_Error2();
				_logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
				return false;
			}
		}
	}
}
