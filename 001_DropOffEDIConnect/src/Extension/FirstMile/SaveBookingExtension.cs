/*
 * Deposits a consignment at a branch through the first-mile API by posting the consignment number
 * and branch id. The outcome is reported to staff both in the log and in a message box. Returns
 * true only when the reply's code is the string "200"; a null reply, any other code or an
 * exception gives false.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.FirstMileModels;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.FirstMile
{
    public static class SaveBookingExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This is an extension on the branch id and the consignment number is the second argument,
        /// so a call reads branchId.SaveBooking(consignmentNo).
        /// </summary>
        public static bool SaveBooking(this string branchId, string booking)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                bool status = false;
                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Post,
                    endpoint = "v1/booking/deposit",
                    baseUrl = MasterData.sApiFirstmile.urlApi,
                    appId = MasterData.sApiFirstmile.appId,
                    appKey = MasterData.sApiFirstmile.appKey,
                    data = new
                    {
                        consignmentNo = booking,
                        branchId = branchId
                    }
                };

                var objResultModel = apiRequest.Send<ResBookingModel>(true);

                if (objResultModel != null)
                {
                    // Success is judged only by code; no other field of the reply is read.
                    if (objResultModel.code == "200")
                    {
                        status = true;

                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|แจ้งเตือน: นำฝาก {booking} สำเร็จ");
                        // booking ?? "" passes an empty string instead of null when the
                        // consignment is null.
                        MessageForm.vMessageOK("นำฝาก", booking ?? "", "สำเร็จ", "แจ้งเตือน", "Yes");
                    }
                    else
                    {
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|แจ้งเตือน: นำฝาก {booking} ไม่สำเร็จ {objResultModel.code}");
                        MessageForm.vMessageOK("นำฝาก", booking ?? "", "ไม่สำเร็จ \r\n " + objResultModel.code, "แจ้งเตือน", "Yes");
                    }
                }
                else
                {
                    // objResultModel is null in this branch, so both ?.code parts render as empty
                    // text.
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|แจ้งเตือน: นำฝาก {booking} ไม่สำเร็จ {objResultModel?.code}");
                    MessageForm.vMessageOK("นำฝาก", booking ?? "", "ไม่สำเร็จ \r\n " + objResultModel?.code, "แจ้งเตือน", "Yes");
                }

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return status;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // An exception skips the message box, so this failure shows only in the log.
                return false;
            }
        }
    }
}
