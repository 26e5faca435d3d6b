/*
 * Sends one drop-status record to the POSWeb API as a POST. The request is built from the endpoint
 * constant and the URL, app id and key in MasterData.sApiPosWeb, and it is sent as a StatusModel
 * call. The method returns nothing, so callers cannot tell whether the status was delivered; the
 * log is the only trace.
 */
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Kafka;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Services.Kafka
{
    public static class KafkaService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Hands one package's drop status to the POSWeb server for the tracking stream. Failures
        /// are only logged.
        /// </summary>
        public static void SendKafka(DropStatusProduceRequest request)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                // Address and credentials are read from MasterData on every call, so any change to
                // sApiPosWeb applies to the next send.
                var apiRequest = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = POSWebEndPoint.Kafka.syncDropStatus,
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    data = request
                };

                var response = apiRequest.Send<StatusModel>(true);
                // Only a missing reply counts as failure here. The content of a returned
                // StatusModel is not checked.
                if (response == null)
                {
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|No response for consignment {request.ConsignmentNo}");
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or sending is logged as fatal and swallowed, so the
                // End line below is still written.
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
    }
}
