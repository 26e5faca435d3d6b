using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// Club-member entry by the member QR. The scanner types the code into txtQRCode and ends it
    /// with Enter. A member goes on to frmLoyaltyValidate, anyone else to frmQueseNotJalratroClub.
    /// </summary>
    public partial class frmJalratroClubQRCode : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmJalratroClubQRCode()
        {
            InitializeComponent();
        }

        private void frmJalratroClubQRCode_Load(object sender, EventArgs e)
        {
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Please scan your Jalratro Club member QR Code";
                labelScan.Text = "Hold the member QR Code to the scanner";
                btnMobile.Text = "Enter mobile number instead";
                btnClose.Text = "Back";
            }
            this.ActiveControl = txtQRCode;
        }

        private void txtQRCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)13 || string.IsNullOrWhiteSpace(txtQRCode.Text))
                return;
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            e.Handled = true;
            if (!this.OpenMember("", txtQRCode.Text.Trim()))
            {
                txtQRCode.Clear();
                return;
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void btnMobile_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
            GlobalsForm.frmJalratroClubMobileOpen(frmMain.panelMain);
        }

        /// <summary>
        /// Back to the queue screen the club button was pressed on.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
            using (OpenForm openForm = new OpenForm())
            {
                openForm.OpenActiveForm();
            }
        }
    }
}
