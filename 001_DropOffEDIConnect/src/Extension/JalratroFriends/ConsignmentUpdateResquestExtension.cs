/*
 * Builds the request body for a status update, either for one consignment or for every row of a
 * grid. Each entry carries the given status code and branch id.
 */
using DropOff_EDI_Connect.Extension.EstimateDelDate;
using DropOff_EDI_Connect.Models.JalratroFriends;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class ConsignmentUpdateResquestExtension
	{
		public static ConsignmentUpdateResquest ConsignmentUpdateResquest(this string Consignment, DataGridView dataGrid, string statusCode, string branchId = "")
		{
			ConsignmentUpdateResquest ConsignmentUpdateResquest = new ConsignmentUpdateResquest() { Consignments = new List<ConsignmentUpdateResquest.ConsignmentUpdate>() };
			// A null or empty number selects grid mode. Column 1 supplies the consignment number
			// and column 2 the service code, and both feed GetEstDelDate. A null cell value throws
			// on ToString.
			if (Consignment == null || Consignment == "")
			{
				foreach (DataGridViewRow row in dataGrid.Rows)
					ConsignmentUpdateResquest.Consignments.Add(new ConsignmentUpdateResquest.ConsignmentUpdate
					{
						ConsignmentNo = row.Cells[1].Value.ToString(),
						StatusCode = statusCode,
						DroppedLocation = branchId,
						EstDeliveryDate = row.Cells[1].Value.ToString().GetEstDelDate(row.Cells[2].Value.ToString())
					});
			}
			else
			{
				// Single mode ignores the grid and leaves EstDeliveryDate unset, so a caller may
				// pass null for the grid, as UpdatePrintLabel does.
				ConsignmentUpdateResquest.Consignments.Add(new ConsignmentUpdateResquest.ConsignmentUpdate
				{
					ConsignmentNo = Consignment,
					StatusCode = statusCode,
					DroppedLocation = branchId
				});
			}
			return ConsignmentUpdateResquest;
		}
	}
}
