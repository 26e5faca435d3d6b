/*
 * Stores a temporary shipment entry for one package of a consignment through the serverless API.
 * The request carries the package's dimensional weight and sizes together with the profile's
 * branch. Returns true only when the reply status code is "200"; any other code, a null reply or
 * an exception gives false, and nothing is shown to staff.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Serverless;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.Serverless
{
    public static class SaveTempShipmentExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static bool SaveTempShipment(this string consignment,int packageNo, Package package = null)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                // Without a package, a weight of 0 and sizes of 1 by 1 by 1 are sent.
                double weightDim = 0;
                int dimWidth = 1;
                int dimLength = 1;
                int dimHeight= 1;
                if(package != null)
                {
                    // GetValueOrDefault turns a missing dimWeight into 0.
                    weightDim = package.dimWeight.GetValueOrDefault();
                    // The int casts drop any fractional part; for example, 12.9 becomes 12.
                    // dimBreadth is sent as dimWidth.
                    dimWidth = (int)package.dimBreadth;
                    dimLength = (int)package.dimLength;
                    dimHeight = (int)package.dimHeight;
                }

                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Post,
                    endpoint = "DropOff/SaveTempShipment",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey,
                    data = new
                    {
                        consignmentNo = consignment,
                        packageNo = packageNo,
                        weightDim = weightDim,
                        dimWidth = dimWidth,
                        dimLength = dimLength,
                        dimHeight = dimHeight,
                        branchId = MasterData.sProfile.branchId,
                        sendSource = "DROPOFF"
                    }
                };

                var objResultModel = apiRequest.Send<ResSaveTempShipmentModel>(true);
                // A null reply or null status skips to the false return below.
                if (objResultModel != null && objResultModel.status != null)
                {
                    if(objResultModel.status.statusCode == "200")
                    {
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                        // Inside this branch the comparison is always true, so this returns true.
                        return objResultModel.status.statusCode == "200";
                    }
                }

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // Also reached for any code other than "200", such as "201", which counts as
                // success elsewhere in these files but not here.
                return false;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }
    }
}
