/*
 * Builds a cloud label-print request for one shipment, posts it to POSWeb and returns the URL of
 * the first returned file that has one. Shipment-level fields come from the first list item and
 * from the sender profile in MasterData.sProfile, and each item adds one package entry. Every exit
 * path writes the End log line. Every failure returns an empty string, so callers must treat "" as
 * nothing to print. AdobeAcrobatAppPath is static shared state that this class only stores and
 * never reads.
 */
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Print;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Services.SF
{
    public static class SFService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Path of the PDF reader, found once by the printing code and kept here.
        /// </summary>
        public static string AdobeAcrobatAppPath { get; set; }

        /// <summary>
        /// Asks the cloud print service for the labels of one shipment (the first item gives the
        /// shipment, every item a package) and returns the URL of the first PDF file. A failed
        /// call gives "".
        /// </summary>
        public static string SFCloudPrintPDF(List<StandardLP> lpItems)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                // Consignment, sender, recipient, route and COD fields are taken from this item
                // only; if later items hold different values, those values are ignored. First()
                // throws on an empty list, and the catch turns that into "".
                var lp = lpItems.First();
                // sProfile may be null. In that case every sender address field is sent as null
                // instead of throwing.
                var profile = MasterData.sProfile;
                // A new GUID is made per call, so a retry counts as a new request. Blank address
                // parts are dropped before they are joined with single spaces: "99/1", null,
                // "Muang", "Chiang Mai" gives "99/1 Muang Chiang Mai". Any nonzero
                // ShipmentPriority becomes true. A blank ProductCode sends a null list instead of
                // an empty one. Each item becomes one package entry with its own package number,
                // QTY as the total, its dimension text and its weight.
                var request = new SFLicensePlateRequest
                {
                    RequestId = Guid.NewGuid().ToString(),
                    Shipment = new ShipmentModel
                    {
                        ConsignmentNo = lp.ConsignmentNo,
                        SenderName = lp.SenderName,
                        SenderMobileNo = lp.SenderMobile,
                        SenderAddress = profile?.address1,
                        SenderPostalCode = profile?.senderPostalCode,
                        SenderSubDistrict = profile?.district,
                        SenderDistrict = profile?.amphur,
                        SenderProvince = profile?.senderProvince,
                        RecipientName = lp.RecipientName,
                        RecipientMobileNo = lp.RecipientMobile,
                        RecipientFullAddress = string.Join(" ", new[] { lp.RecipientAddress, lp.RecipientTumbon, lp.RecipientAmphur, lp.RecipientProvince }.Where(x => !string.IsNullOrWhiteSpace(x))),
                        RecipientPostalCode = lp.PostalCode,
                        ServiceCode = lp.ServiceCode,
                        DCCode = lp.DCCode,
                        DelRoute = lp.RouteCode,
                        LinehualRoute = lp.LHRoute,
                        PresortOption = lp.PresortOption,
                        PrintByUser = lp.PrintByUser,
                        CODAmount = lp.CODAmount,
                        ShipmentPriority = lp.ShipmentPriority != 0,
                        ProductList = string.IsNullOrWhiteSpace(lp.ProductCode) ? null : new List<string> { lp.ProductCode }
                    },
                    PackageDetails = lpItems.Select(x => new PackageDetailModel
                    {
                        PackageNo = x.PackageNo,
                        TotalPackage = x.QTY,
                        DimWtPackageDesc = x.DimWtPackageDesc,
                        Weight = x.Weight
                    }).ToList()
                };

                var apiRequest = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = POSWebEndPoint.SFCloudPrint,
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    data = request
                };

                // A null reply and a reply whose Success is false take the same failure path
                // below.
                var response = apiRequest.Send<SFLicensePlateResponse>(true);
                if (response == null || !response.Success)
                {
                    // ErrorMessage is read with ?., so a null reply logs an empty message instead
                    // of throwing.
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Cloud print failed: {response?.ErrorMessage}");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                    return string.Empty;
                }

                // Files with a blank Url are skipped. A null Obj, a null Files list, or no file
                // with a Url all give "", even though the call itself succeeded.
                var url = response.Obj?.Files?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Url))?.Url ?? string.Empty;
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return url;
            }
            catch (Exception ex)
            {
                // Any exception, including a null or empty lpItems, is logged and mapped to the
                // same "" that a failed call returns.
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return string.Empty;
            }
        }
    }
}
