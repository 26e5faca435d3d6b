/*
 * Reads and writes per-branch feature toggles for the "DOF" app through the POS web API. The base
 * URL and credentials come from MasterData.sApiPosWeb. Each method builds an ApiRequestModel and
 * sends it with Send<T>(true). On any exception the method logs it as Fatal and returns a freshly
 * constructed empty model instead of throwing. A caller therefore gets an object in both cases and
 * has to inspect its contents to tell a failed call from an empty answer.
 */
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Helpers;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using FeatureModels = DropOff_EDI_Connect.Models.Feature;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Bussiness.Feature
{
    public static class FeatureService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Extension on the branch id string. The id goes straight into the query string next to
        /// the fixed app_name=DOF filter, so only settings for that app and branch are asked for.
        /// </summary>
        public static FeatureModels.ResGetFeatureSetting GetFeatureSettings(this string branchId)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = $"pos/feature-setting?branch_Id={branchId}&app_name=DOF",
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey
                 };

                var response = request.Send<FeatureModels.ResGetFeatureSetting>(true);
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return response;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // The failure result is a new default instance, not null, so callers do not need a
                // null check but cannot rely on it holding data.
                return new FeatureModels.ResGetFeatureSetting();
            }


        }

        /// <summary>
        /// Sends a single feature's active flag for a single branch. The payload nests three
        /// levels: the request holds a list with one ResGetFeatureSetting for app "DOF", which in
        /// turn holds a list with one FeatureSettings entry. The response type is reused here as
        /// the element of the request.
        /// </summary>
        public static StatusModel UpdateFeatureSettings(string branchId, string featureName, bool active)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            try
            {
                var reqData = new FeatureModels.ReqUpdateFeatureSetting()
                {
                    Branches = new List<string>() { branchId },
                    AllBranches = false,
                    AppFeatureSettings = new List<FeatureModels.ResGetFeatureSetting>()
                };

                var appFeature = new FeatureModels.ResGetFeatureSetting()
                {
                    AppName = "DOF",
                    FeatureSettings = new List<FeatureModels.FeatureSettings>()
                };

                var featureSettings = new FeatureModels.FeatureSettings()
                {
                    Name = featureName,
                    Active = active
                };
                appFeature.FeatureSettings.Add(featureSettings);

                reqData.AppFeatureSettings.Add(appFeature);

                var request = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = $"pos/feature-setting",
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    data = reqData
                };

                var response = request.Send<StatusModel>(true);
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return response;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // On exception the caller receives a default StatusModel rather than the server's
                // status.
                return new StatusModel();
            }

        }


    }
}
