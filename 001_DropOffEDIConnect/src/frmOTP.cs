using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Helpers;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using static DropOff_EDI_Connect.Models.MasterData;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Confirms the sender's mobile number with a one-time code. It sends the code when it is made
    /// and shows itself from the constructor, so the caller reads DialogResult right after new: OK
    /// only when the OTP service accepted the code typed in.
    /// </summary>
    public partial class frmOTP : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string mobile;
        private OTPHelper.GetOtpResponse otp;

        public frmOTP(string mobile)
        {
            InitializeComponent();
            this.mobile = mobile;
            labelMobile.Text = "รหัส OTP ถูกส่งไปที่หมายเลข " + mobile;
            txtOTP.MaxLength = countOTP;
            if (!RequestOtp(string.Format(OTPEndPoint.otpSend, mobile)))
            {
                return;
            }
            this.ShowDialog();
        }

        /// <summary>
        /// Asks the OTP service to send a code (otpSend) or a new one for the same reference
        /// (otpResend). The reply's token and reference are kept for the check.
        /// </summary>
        private bool RequestOtp(string endpoint)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            ApiRequestModel apiRequestModel = new ApiRequestModel
            {
                method = HttpMethod.Post,
                endpoint = endpoint,
                baseUrl = sApiOTPDetail.urlApi,
                appId = sApiOTPDetail.appId,
                appKey = sApiOTPDetail.appKey,
                data = new OTPHelper.GetOtpResquest { PhoneNumber = mobile }
            };
            OTPHelper.GetOtpResponse response = apiRequestModel.Send<OTPHelper.GetOtpResponse>();
            if (response == null || response.Status != 200 || string.IsNullOrEmpty(response.Reference))
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Send OTP: " + response?.Status + " " + response?.StatusDetail);
                MessageForm.vMessageOK("ไม่สามารถส่งรหัส OTP", "ไปที่หมายเลข " + mobile, "ได้", "แจ้งเตือน");
                return false;
            }
            otp = response;
            labelRef.Text = "รหัสอ้างอิง (Ref): " + otp.Reference;
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            return true;
        }

        /// <summary>
        /// True when the OTP service accepts the code for the reference it sent.
        /// </summary>
        private bool VerifyOtp(string code)
        {
            ApiRequestModel apiRequestModel = new ApiRequestModel
            {
                method = HttpMethod.Post,
                endpoint = OTPEndPoint.otpVerify,
                baseUrl = sApiOTPDetail.urlApi,
                appId = sApiOTPDetail.appId,
                appKey = sApiOTPDetail.appKey,
                data = new OTPHelper.VerifyOtpResquest { Token = otp.Token, Reference = otp.Reference, Otp = code }
            };
            OTPHelper.VerifyOtpResponse response = apiRequestModel.Send<OTPHelper.VerifyOtpResponse>();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|IsValidOtp: " + (response != null && response.IsValidOtp));
            return response != null && response.IsValidOtp;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtOTP.Text.Length != countOTP || !txtOTP.Text.All(char.IsDigit))
            {
                MessageForm.vMessageOK("กรุณากรอกรหัส OTP", countOTP + " หลัก", "", "แจ้งเตือน");
                return;
            }
            if (!VerifyOtp(txtOTP.Text))
            {
                MessageForm.vMessageOK("รหัส OTP ไม่ถูกต้อง", "กรุณาตรวจสอบรหัส", "หรือกดขอรหัสใหม่", "แจ้งเตือน");
                txtOTP.ClearAndFocus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnResend_Click(object sender, EventArgs e)
        {
            txtOTP.ClearAndFocus();
            RequestOtp(string.Format(OTPEndPoint.otpResend, otp.Reference));
        }

        /// <summary>
        /// The kiosk has no keyboard: a touch on the box opens the number pad.
        /// </summary>
        private void txtOTP_MouseClick(object sender, MouseEventArgs e)
        {
            using (frmKeryboard frm = new frmKeryboard("ระบุรหัส OTP"))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtOTP.Text = new string(frm.consignmentNo.Trim().Take(countOTP).ToArray());
                }
            }
        }

        /// <summary>
        /// Digits only; Enter is the form's accept button (OK).
        /// </summary>
        private void txtOTP_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
