/*
 * Saves a received drop-off record for a list of consignments. It posts them to the serverless API
 * with the profile's branch as sender and DROPOFF as both send and receive source. Known error
 * status codes are shown to staff, and the reply is returned whatever its status.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Serverless;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.Serverless
{
    public static class SaveReceivedExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Unlike the other methods in these files this is not an extension method, so call it as
        /// SaveReceivedExtension.SaveReceived(list).
        /// </summary>
        public static ResSaveReceivedModel SaveReceived(List<string> consignmentNo)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                // fromBranch is read from MasterData.sProfile at call time. The list is sent as
                // given, whether empty or not.
                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Post,
                    endpoint = "DropOff/SaveReceivedByConsignment",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey,
                    data = new
                    {
                        fromBranch = MasterData.sProfile.branchId,
                        sendSource = "DROPOFF",
                        receiveSource = "DROPOFF",
                        consignmentNo = consignmentNo,
                    }
                };

                // This is the only Send call in these files that passes false.
                var objResultModel = apiRequest.Send<ResSaveReceivedModel>(false);

                if (objResultModel != null && objResultModel.status != null)
                {
                    // Codes 402, 403 and 500 share one message that shows the server's statusDesc.
                    // Code 400 gets a fixed message about AppId and AppKey.
                    switch (objResultModel.status.statusCode)
                    {
                        case "402":
                        case "403":
                        case "500":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}| ไม่สามารถบันทึกใบนำฝาก กรุณาติดต่อเจ้าหน้าที่ statusDesc : {objResultModel.status.statusDesc}");
                            MessageForm.vMessageOK("ไม่สามารถบันทึกใบนำฝาก", "กรุณาติดต่อเจ้าหน้าที่", objResultModel.status.statusDesc ?? "",
                                          "Save receivedNo", "Yes");
                            break;
                        case "400":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|แจ้งเตือน: กรุณาตรวจสอบ AppId and AppKey");
                            MessageForm.vMessageOK("กรุณาติดต่อเจ้าหน้าที่", "AppId and AppKey", "ไม่ถูกต้อง",
                                         "แจ้งเตือน", "Yes");
                            break;
                        // Any other code, including success, shows nothing; the caller decides
                        // from the returned status.
                        default:
                            break;
                    }
                }
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // A null reply or null status skips the switch and is returned unchanged, so the
                // result can be null.
                return objResultModel;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return new ResSaveReceivedModel();
            }
        }
    }
}
