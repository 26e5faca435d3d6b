/*
 * Asks the POS web API to add a queue entry for the current branch, read from
 * MasterData.sProfile.branchId, using a queue type and customer details. The result has three
 * shapes. When Success is true and ResponseCode is 200, it is the server's value. When Success is
 * true with any other code, it is null. When the response is null or unsuccessful, or an exception
 * is thrown, it is the default QueueIncreaseResponse created up front.
 */
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Helpers;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Queue;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Bussiness.Queue
{
    public static class QueueService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static QueueIncreaseResponse IncreaseQueue(this EnumCommon.Base.QueueType queueType, string customerName, string customerTier, string customerTel)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");

            QueueIncreaseResponse result = new QueueIncreaseResponse();
            try
            {
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = $"Queue/Increase",
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    data = new QueueIncreaseRequest()
                    {
                        BranchId = Models.MasterData.sProfile.branchId,
                        Type = queueType.Code(),
                        CustomerName = customerName,
                        CustomerTel = customerTel,
                        CustomerTier = customerTier
                    }
                };

                var response = request.Send<ResultModel<QueueIncreaseResponse>>(true);
                if (response != null && response.Success)
                {
                    if (response.ResponseCode == 200)
                    {
                        result = response.Value;
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}| RequestAPI is Success ");
                    }
                    else
                    {
                        // Null here is distinct from the default object returned for transport
                        // failures, so callers need both checks.
                        result = null;
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}| RequestAPI is null ");
                    }

                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");

                // Returns the default instance from the start of the method, because the throw
                // happens before any reassignment of result.
                return result;
            }
        }
    }
}
