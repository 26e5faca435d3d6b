/*
 * Fetches a received drop-off record for a branch from the serverless API for printing. Staff are
 * warned when the reply lacks its status, head or detail part. The reply is still returned when
 * incomplete, so callers must check those parts themselves.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Serverless;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.Serverless
{
    public static class PrintReceivedDropOffExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static ResSaveReceivedModel PrintReceivedDropOff(this string branchId,string receivedNo)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                // branchId becomes a path segment and receivedNo a query value; both are inserted
                // without escaping.
                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Get,
                    endpoint = $"Print/PrintReceivedDropOff/{ branchId}?receivedNo={receivedNo}",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var objResultModel = apiRequest.Send<ResSaveReceivedModel>(true);

                // All four parts must be non-null for the record to count as found. If any part is
                // missing, the warning is shown and execution still falls through to return the
                // reply.
                if (!(objResultModel != null && objResultModel.status != null && objResultModel.tb_ReceivedDropOffHead != null && objResultModel.tb_ReceivedDropOffDetail != null))
                {
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}| ไม่พบหมายเลขนำฝาก {receivedNo} กรุณาติดต่อเจ้าหน้าที่");
                    MessageForm.vMessageOK("ไม่พบหมายเลขนำฝาก", receivedNo,
                                  "กรุณาติดต่อเจ้าหน้าที่", "Get ReceivedDetail", "Yes");
                }

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return objResultModel;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // On exception, callers get an empty model with null parts and no message box.
                return new ResSaveReceivedModel();
            }
        }
    }
}
