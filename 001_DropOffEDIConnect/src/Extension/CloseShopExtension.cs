/*
 * Asks the serverless API whether end-of-day closing is already done for a branch on a report
 * date, using the endpoint settings held in MasterData.sApiServerless. The answer is reduced to a
 * bool.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Serverless;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension
{
    public static class CloseShopExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns false when the API reports the shop as not closed, when Send returns null, or
        /// when any exception is thrown, so a caller cannot tell "not closed yet" from a failed
        /// call.
        /// </summary>
        public static bool GetEODAlready(this string branchId, string reportDate)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                // branchId and reportDate go into the path and query as given, so reportDate must
                // already be in the form the endpoint expects.
                ApiRequestModel apiRequestModel = new ApiRequestModel()
                {
                    method = HttpMethod.Get,
                    endpoint = $"EOD/GetEODAlready/{branchId}?reportDate={reportDate}",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey,
                };

                var response = apiRequestModel.Send<GetEODAlreadyRs>(true);

                if (response != null)
                {
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                    return response.CloseStatus;

                }
                _logger.Error($"{MethodBase.GetCurrentMethod().Name}|SaveTempShipment Error");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }
    }
}
