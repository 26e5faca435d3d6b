using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using System;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension
{
    /// <summary>
    /// Looks a Jalratro Club member up on the loyalty service, by the mobile number typed on the
    /// kiosk or by the member QR scanned.
    /// </summary>
    public static class LoyaltyExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One of mobileNo and qrCode is given, the other is empty. The answer goes into
        /// MasterData.oLoyaltyCustomer, isLoyalty false for someone who is not a member, and true is
        /// returned. False means the service gave no answer and MasterData.oLoyaltyCustomer is left
        /// as it was.
        /// </summary>
        public static bool CustomerDetails(string mobileNo, string qrCode)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                ApiRequestModel apiRequestModel = new ApiRequestModel()
                {
                    method = HttpMethod.Post,
                    endpoint = LoyaltyEndPoint.customerDetails,
                    baseUrl = MasterData.sApiLoyalty.urlApi,
                    authType = MasterData.sApiLoyalty.authType,
                    accessToken = MasterData.sApiLoyalty.accessToken,
                    data = new { mobileNo, qrCode }
                };

                var response = apiRequestModel.Send<LoyaltyCustomerModel>(true);
                if (response != null)
                {
                    MasterData.oLoyaltyCustomer = response;
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|isLoyalty: {response.isLoyalty}, tier: {response.tier}");
                }
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return response != null;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// The club-member entry screens' look-up: a member goes on to frmLoyaltyValidate, anyone
        /// else to frmQueseNotJalratroClub, and entry closes. False, with the connection message
        /// shown and entry left open, when the service gave no answer.
        /// </summary>
        public static bool OpenMember(this Form entry, string mobileNo, string qrCode)
        {
            if (!CustomerDetails(mobileNo, qrCode))
            {
                MessageForm.vMessageOK("ไม่สามารถเชื่อมต่อ Server", "กรุณาติดต่อเจ้าหน้าที่ Shop", "ตรวจสอบ Network", "Jalratro Club", "Yes");
                return false;
            }
            entry.Close();
            entry.Dispose();
            if (MasterData.oLoyaltyCustomer.isLoyalty)
                GlobalsForm.frmLoyaltyCheckOpen(frmMain.panelMain);
            else
                GlobalsForm.frmNotJalratroClubOpen(frmMain.panelMain);
            return true;
        }
    }
}
