/*
 * Turns the package list of a consignment detail response into Package models, one per item, each
 * stamped with the response's consignment number. A conversion error is logged as fatal, and the
 * method then returns null rather than a partial list.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.JalratroFriends;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class ConvertConsigntoPackageExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static List<Package> ConvertConsigntoPackage(this ConsignmentDetailResponse ConsignmentDetailResponse)
		{
			try
			{
				List<Package> packages = new List<Package>();
				foreach (JalratroFriendPackageDetail item in ConsignmentDetailResponse.Data.Packages)
				{
					// Blank or whitespace weight and dimensions become 0. Dimensions are parsed as
					// double in the current culture and then rounded to int by Convert.ToInt32,
					// which rounds halves to even: "12.5" gives 12 and "13.5" gives 14.
					packages.Add(new Package
					{
						consignmentNo = ConsignmentDetailResponse.Data.ConsignmentNo,
						packageNo = Convert.ToInt32(item.PackageNo),
						dimWeight = string.IsNullOrWhiteSpace(item.Weight) ? 0 : Convert.ToDouble(item.Weight),
						packageDesc = item.SizeDesc,
						packageType = item.SizeId,
						dimLength = string.IsNullOrWhiteSpace(item.Length) ? 0 : Convert.ToInt32(Convert.ToDouble(item.Length)),
						dimBreadth = string.IsNullOrWhiteSpace(item.Breadth) ? 0 : Convert.ToInt32(Convert.ToDouble(item.Breadth)),
						dimHeight = string.IsNullOrWhiteSpace(item.Height) ? 0 : Convert.ToInt32(Convert.ToDouble(item.Height)),
					});
				}
				return packages;
			}
			catch (Exception ex)
			{
				_logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
				return null;
			}
		}
	}
}
