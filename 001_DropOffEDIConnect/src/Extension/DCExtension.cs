/*
 * Looks up distribution-centre routing data for a consignment from one of two HTTP APIs and stores
 * it through clsDatabase.SaveDC. The routing data covers line haul, delivery route, DC code and
 * presort option. SetDC is the entry point: the UsedLabelKPartner feature flag selects the
 * KPartner route, and otherwise the POS web route runs. Both routes first read the recipient
 * address from the consignment's shipment row, so that row must already exist to get a meaningful
 * lookup. When the KPartner call does not return success 200, the KPartner route falls back to the
 * POS web route.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using System.Collections;
using System.Data;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension
{
    public static class DCExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sends the recipient address, the sender postcode and province from MasterData.sProfile,
        /// and a service code to the KPartner information endpoint. The service code is derived
        /// from the recipient's postal code id.
        /// </summary>
        public static void SetDCByKPartner(this string consignmentNo)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            var recipientProvince = string.Empty;
            var recipientDistrict = string.Empty;
            var recipientPostalCode = string.Empty;
            var recipientSubDistrict = string.Empty;
            var recipientAddress = string.Empty;
            var serviceCode = string.Empty;
            clsDatabase clsDatabase = new clsDatabase();
            using (DataTable dt = clsDatabase.GetShipmentDetailForDC(consignmentNo))
            {
                // With no shipment row, every recipient field and serviceCode stay empty, and the
                // request is still sent with those empty values.
                if (dt.Rows.Count > 0)
                {
                    recipientProvince = dt.Rows[0]["recipientProvince"].ToString();
                    recipientDistrict = dt.Rows[0]["recipientDistrict"].ToString();
                    recipientPostalCode = dt.Rows[0]["recipientPostalCode"].ToString();
                    recipientSubDistrict = dt.Rows[0]["recipientSubDistrict"].ToString();
                    recipientAddress = dt.Rows[0]["recipientAddress"].ToString();
                    // The postal code id is found from postcode and sub-district together, and the
                    // service code is then read for that id.
                    var postalcodeId = clsDatabase.GetPostalCodeId(recipientPostalCode, recipientSubDistrict);
                    serviceCode = clsDatabase.GetServiceCode(postalcodeId);
                }
            }
            Hashtable lHtParameter = new Hashtable
            {
                { "senderPostalCode",MasterData.sProfile.senderPostalCode},
                {"senderProvince",MasterData.sProfile.senderProvince},
                {"recipientProvince",recipientProvince},
                {"recipientDistrict",recipientDistrict},
                {"recipientPostalCode",recipientPostalCode},
                {"recipientSubDistrict",recipientSubDistrict},
                {"recipientAddress",recipientAddress},
                { "serviceCode",serviceCode},
                { "consignmentNo",consignmentNo }
            };

            var apiRequestModel = new ApiRequestModel()
            {
                method = HttpMethod.Get,
                endpoint = "oms/v2/information",
                baseUrl = MasterData.sApiKPartner.urlApi,
                appId = MasterData.sApiKPartner.appId,
                appKey = MasterData.sApiKPartner.appKey,
                htParameter = lHtParameter,
            };

            var response = apiRequestModel.Send<KPartnerModel>(false);
            // Both a response and a success value of 200 are required. Anything else, including a
            // null response, goes to the POS web route, which reads the shipment row again.
            if (response != null && response.success == 200)
            {
                var lineHual = response?.data?.lineHual ?? string.Empty;
                var delRoute = response?.data?.delRoute ?? string.Empty;
                // resrvPostal is filled from delRoute, so SaveDC receives the same value for both
                // of those arguments.
                var resrvPostal = response?.data?.delRoute ?? string.Empty;
                var dcCode = response?.data?.dc ?? string.Empty;
                var presortOption = response?.data?.presortOption ?? string.Empty;
                // The postal code id is looked up again here because the earlier value lived only
                // inside the using block. With no shipment row, this lookup runs with empty
                // strings.
                var postalcodeId = clsDatabase.GetPostalCodeId(recipientPostalCode, recipientSubDistrict);
                clsDatabase.SaveDC(consignmentNo, postalcodeId, lineHual, dcCode, resrvPostal, delRoute, serviceCode, presortOption);
            }
            else
            {
                consignmentNo.SetDCByPOSWeb();
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");

        }
        /// <summary>
        /// Sends only sub-district and postal code to the POS web GetDC endpoint. There is no
        /// further fallback, so a null, unsuccessful or empty-valued response leaves the
        /// consignment without saved DC data.
        /// </summary>
        public static void SetDCByPOSWeb(this string consignmentNo)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            var recipientPostalCode = string.Empty;
            var recipientSubDistrict = string.Empty;
            clsDatabase clsDatabase = new clsDatabase();
            using (DataTable dt = clsDatabase.GetShipmentDetailForDC(consignmentNo))
            {
                if (dt.Rows.Count > 0)
                {
                    recipientPostalCode = dt.Rows[0]["recipientPostalCode"].ToString();
                    recipientSubDistrict = dt.Rows[0]["recipientSubDistrict"].ToString();
                }
            }
            Hashtable lHtParameter = new Hashtable
            {
                { "subDistrict",recipientSubDistrict},
                {"postalCode",recipientPostalCode},
            };

            var apiRequestModel = new ApiRequestModel()
            {
                method = HttpMethod.Get,
                endpoint = "postalcode/GetDC",
                baseUrl = MasterData.sApiPosWeb.urlApi,
                appId = MasterData.sApiPosWeb.appId,
                appKey = MasterData.sApiPosWeb.appKey,
                htParameter = lHtParameter,
            };

            var response = apiRequestModel.Send<PostalCodeModel>(true);
            if (response != null && response.Success && response.Value != null)
            {
                var lineHual = response?.Value?.Linehaul ?? string.Empty;
                var delRoute = response?.Value?.DelRoute ?? string.Empty;
                var resrvPostal = response?.Value?.DelRoute ?? string.Empty;
                var dcCode = response?.Value?.DcCode ?? string.Empty;
                var presortOption = response?.Value?.PresortOption ?? string.Empty;
                var postalcodeId = clsDatabase.GetPostalCodeId(recipientPostalCode, recipientSubDistrict);
                // This API supplies no service code, so an empty string is saved in its place.
                clsDatabase.SaveDC(consignmentNo, postalcodeId, lineHual, dcCode, resrvPostal, delRoute, string.Empty, presortOption);
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
        public static void SetDC(this string consignmentNo)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // Only one route is started here, though the KPartner route may itself end by calling
            // SetDCByPOSWeb.
            if (FeatureSettingExtensions.FeatureActive(FeatureNames.UsedLabelKPartner))
            {
                consignmentNo.SetDCByKPartner();
            }
            else
            {
                consignmentNo.SetDCByPOSWeb();
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

    }
}
