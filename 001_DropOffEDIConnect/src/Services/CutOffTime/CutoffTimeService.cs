/*
 * Supplies today's cutoff time for the branch and caches it in MasterData.CutoffTimeToday.
 * GetCutoffTimeHistory returns the cached value when CheckCutoffToday accepts it. Otherwise it
 * asks the API through GetCutoffTimeHistoryAPI and stores whatever comes back. Both methods catch
 * their own exceptions, log them with a class and method prefix, and return null instead of
 * throwing.
 */
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.CutoffTime;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Services.CutOffTime
{
    public static class CutoffTimeService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static DateTime? GetCutoffTimeHistory()
        {
            var methodName = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                // A null cache, or one that CheckCutoffToday rejects, falls through to a fresh API
                // call.
                if (MasterData.CutoffTimeToday != null && MasterData.CutoffTimeToday.CheckCutoffToday())
                {
                    return MasterData.CutoffTimeToday;
                }
                // The cache is cleared before the lookup, so an exception while reading the
                // profile leaves no stale value behind. A null API result is stored too, so the
                // next call tries the API again.
                MasterData.CutoffTimeToday = null;
                var branchId = MasterData.sProfile.branchId;

                MasterData.CutoffTimeToday = GetCutoffTimeHistoryAPI(branchId);
                return MasterData.CutoffTimeToday;
            }
            catch (Exception ex)
            {
                _logger.Error(methodName + ex.Message);
                return null;
            }
        }

        private static DateTime? GetCutoffTimeHistoryAPI(string branchId)
        {
            var methodName = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                _logger.Info(methodName + "Start");
                var request = new ApiRequestModel()
                {
                    method = HttpMethod.Get,
                    endpoint = "/cutoff-time?branch_id={branch_id}".Replace("{branch_id}", branchId),
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                };
                // Only the method, endpoint and base URL are logged; the app id and key are left
                // out of the log line.
                _logger.Info(methodName + "RequestAPI: " + JsonConvert.SerializeObject(new { request.method, request.endpoint, request.baseUrl }));
                var apiResult = request.Send<BaseResponse<CutoffTimeResponse>>(true);
                _logger.Info(methodName + "ResponseAPI: " + JsonConvert.SerializeObject(apiResult));
                // A null result or any status other than 200 gives null. A 200 response can still
                // give null when its Result or CutoffTime is missing.
                if (apiResult?.ResponseCode == HttpStatusCode.OK)
                {
                    _logger.Info(methodName + "ResponseAPI is Success");
                    return apiResult.Result?.CutoffTime;
                }
                else
                {
                    _logger.Info(methodName + "apiResult Is Nothing");
                }
                // This line is reached only on the non-OK path, since the success branch returns
                // earlier.
                _logger.Info(methodName + "End");
                return null;
            }
            catch (Exception ex)
            {
                _logger.Error(methodName + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds the log prefix, for example "[CutoffTimeService.GetCutoffTimeHistoryAPI]: ".
        /// </summary>
        private static string GetCurrentMethod(MethodBase method)
        {
            return "[CutoffTimeService." + method.Name + "]: ";
        }
    }
}
