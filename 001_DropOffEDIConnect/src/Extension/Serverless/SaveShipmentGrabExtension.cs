/*
 * Posts a first-mile booking detail object as is to the serverless SaveShipmentGrab endpoint. The
 * status reply is returned without inspection, and nothing is shown to staff.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.Serverless
{
    public static class SaveShipmentGrabExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This is an extension on BookingFirstMileDetail; the whole object becomes the request
        /// body.
        /// </summary>
        public static StatusModel SaveShipmentGrab(this BookingFirstMileDetail bookingFirstMileDetail)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Post,
                    endpoint = "DropOff/SaveShipmentGrab",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey,
                    data = bookingFirstMileDetail
                };

                // Whatever Send returns, including null, is passed straight back.
                var objResultModel = apiRequest.Send<StatusModel>(true);
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return objResultModel;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // On exception an empty StatusModel is returned, so callers cannot detect this
                // failure by a null check alone.
                return new StatusModel();
            }
        }
    }
}
