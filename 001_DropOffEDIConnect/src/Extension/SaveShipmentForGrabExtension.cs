/*
 * Sends a ReqSaveShipmentForGrabModel as a POST to the Shipment/SaveShipmentForGrab endpoint,
 * using the base URL, app id and app key held in MasterData.sApiDropOffDetail. It reduces the
 * outcome to a bool: true when Send returns any StatusModel, and false when it returns null or
 * throws. Only the presence of a response is checked; the StatusModel's contents are not read.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.FirstMileModels;
using static DropOff_EDI_Connect.Models.MasterData;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension
{
    public static class SaveShipmentForGrabExtension
    {
        #region "Member Variables"
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        public static bool SaveShipmentForGrab(this ReqSaveShipmentForGrabModel reqSaveShipmentForGrabModel)
        {
            // This Start entry logs the declaring type, while the later entries log the method
            // name.
            _logger.Info(MethodBase.GetCurrentMethod().DeclaringType + "|" + "Start");
            try
            {
                var postobject = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "Shipment/SaveShipmentForGrab",
                    baseUrl = sApiDropOffDetail.urlApi,
                    appId = sApiDropOffDetail.appId,
                    appKey = sApiDropOffDetail.appKey,
                    data = reqSaveShipmentForGrabModel
                };
                StatusModel result = postobject.Send<StatusModel>(true);
                // Any non-null StatusModel counts as success, whatever status it carries.
                if (result != null)
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                    return true;
                }
                else
                {
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|SaveTempShipment Error");
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return false;
            }
        }
    }
}
