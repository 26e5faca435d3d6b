/*
 * Fetches one booking's details from the first-mile API with a GET request whose path ends in the
 * booking value. The request goes through ApiRequestModel.Send, and the connection settings come
 * from MasterData.sApiFirstmile.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.FirstMileModels;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.FirstMile
{
    public static class BookingDetailExtension
    {
        /// <summary>
        /// GetCurrentMethod runs inside the static initializer here, so DeclaringType is this class
        /// and the log is tagged with it.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static ResBookingModel BookingDetail(this string booking)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                // The booking string is put into the path as is; a null booking gives a path that
                // ends in a slash.
                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Get,
                    endpoint = $"v1/booking/bookingdetail/{booking}",
                    baseUrl = MasterData.sApiFirstmile.urlApi,
                    appId = MasterData.sApiFirstmile.appId,
                    appKey = MasterData.sApiFirstmile.appKey
                };

                var objResultModel = apiRequest.Send<ResBookingModel>(true);
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return objResultModel;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // Any exception, including one from reading MasterData, returns an empty model
                // rather than null, so callers must check its fields to detect failure.
                return new ResBookingModel();
            }
        }
    }
}
