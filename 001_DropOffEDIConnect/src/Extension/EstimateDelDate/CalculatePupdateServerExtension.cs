/*
 * Moves a date forward to the first weekday on which the current profile's branch is open. The
 * open flags come from that branch's row in tb_Branch_Open. Each closed day adds one day and the
 * next weekday is tested, and the first open day stops the loop. Only AddDays is applied, so the
 * time of day passes through unchanged.
 */
using BusCom;
using static DropOff_EDI_Connect.Models.MasterData;
using System;
using System.Text;

namespace DropOff_EDI_Connect.Extension.EstimateDelDate
{
	public static class CalculatePupdateServerExtension
	{
		public static DateTime CalculatePupdateServer(this DateTime pupDate)
		{
			StringBuilder strCmd = new StringBuilder();
			DBHelper dbHelper = new DBHelper();
			strCmd.Clear();
			// The id goes to the SQL as a parameter.
			strCmd.Append("SELECT * FROM tb_Branch_Open (nolock) WHERE Branch_Id = @branchId");
			var dt = dbHelper.OpenDataTable(strCmd.ToString(), "tb_Branch_Open", new System.Data.SqlClient.SqlParameter("@branchId", sProfile.branchId ?? ""));
			// The flags are used only when exactly one row matches; with zero or several rows the
			// date comes back unchanged.
			if (dt.Rows.Count == 1)
			{
				// Seven passes cover each weekday once, so if every flag is false the result is
				// exactly one week later, on the same weekday.
				for (int i = 1; i <= 7; i++)
				{
					bool isBreakLoop = false;
					// Example: a Saturday with Is_Open_Sat and Is_Open_Sun false and Is_Open_Mon
					// true is advanced twice and returned as the following Monday on the third
					// pass.
					switch (pupDate.DayOfWeek)
					{
						case DayOfWeek.Monday:
							if (Convert.ToBoolean(dt.Rows[0]["Is_Open_Mon"]))
							{
								isBreakLoop = true;
							}
							else
							{
								pupDate = pupDate.AddDays(1);
							}
							break;
						case DayOfWeek.Tuesday:
							if (Convert.ToBoolean(dt.Rows[0]["Is_Open_Tue"]))
							{
								isBreakLoop = true;
							}
							else
							{
								pupDate = pupDate.AddDays(1);
							}
							break;
						case DayOfWeek.Wednesday:
							if (Convert.ToBoolean(dt.Rows[0]["Is_Open_Wed"]))
							{
								isBreakLoop = true;
							}
							else
							{
								pupDate = pupDate.AddDays(1);
							}
							break;
						case DayOfWeek.Thursday:
							if (Convert.ToBoolean(dt.Rows[0]["Is_Open_Thu"]))
							{
								isBreakLoop = true;
							}
							else
							{
								pupDate = pupDate.AddDays(1);
							}
							break;
						case DayOfWeek.Friday:
							if (Convert.ToBoolean(dt.Rows[0]["Is_Open_Fri"]))
							{
								isBreakLoop = true;
							}
							else
							{
								pupDate = pupDate.AddDays(1);
							}
							break;
						case DayOfWeek.Saturday:
							if (Convert.ToBoolean(dt.Rows[0]["Is_Open_Sat"]))
							{
								isBreakLoop = true;
							}
							else
							{
								pupDate = pupDate.AddDays(1);
							}
							break;
						case DayOfWeek.Sunday:
							if (Convert.ToBoolean(dt.Rows[0]["Is_Open_Sun"]))
							{
								isBreakLoop = true;
							}
							else
							{
								pupDate = pupDate.AddDays(1);
							}
							break;
					}
					if (isBreakLoop)
						break;
				}
			}
			dt.Dispose();
			return pupDate;
		}
	}
}
