/*
 * Collects a 10-digit mobile number from on-screen number buttons or the keyboard and passes it to
 * OpenMember. The form can also be swapped for the QR-code entry screen or for the queue screen it
 * came from. Button clicks and key presses only edit txtMobile. btnConfirm_Click is the one place
 * the number is checked and sent on, and the Enter key leads there too. Each way out closes and
 * disposes this form before the next screen opens.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.ErrorEnum;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// Club-member entry by mobile number, from the club button of the queue screen. A member goes
    /// on to frmLoyaltyValidate, anyone else to frmQueseNotJalratroClub.
    /// </summary>
    public partial class frmJalratroClubMobile : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmJalratroClubMobile()
        {
            InitializeComponent();
        }

        private void frmJalratroClubMobile_Load(object sender, EventArgs e)
        {
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Please enter your Jalratro Club mobile number";
                btnNum_del.Text = "Del";
                btnNum_clear.Text = "Clear";
                btnConfirm.Text = "OK";
                btnQRCode.Text = "Scan member QR Code";
                btnClose.Text = "Back";
            }
            // Focus starts in txtMobile so a hardware keyboard types there without a tap first.
            this.ActiveControl = txtMobile;
        }

        /// <summary>
        /// The key is the part of the button name after "_", as on frmKeryboard.
        /// </summary>
        private void btnNum_Click(object sender, EventArgs e)
        {
            // Every button wired to this handler needs a '_' in its name, or index 1 throws;
            // btnNum_7 gives "7" and btnNum_del gives "del".
            string key = ((Button)sender).Name.Split('_')[1];
            if (key == "del")
            {
                if (txtMobile.Text.Length > 0) txtMobile.Text = txtMobile.Text.Substring(0, txtMobile.Text.Length - 1);
            }
            else if (key == "clear")
            {
                txtMobile.Text = string.Empty;
            }
            else if (txtMobile.Text.Length < txtMobile.MaxLength)
            {
                txtMobile.Text += key;
            }
        }

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) is swallowed and treated as OK; other control keys such as Backspace pass
            // through, and any other non-digit is dropped.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btnConfirm_Click(sender, e);
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // Needs exactly 10 digits; the digit test still matters for text that reached the box
            // without going through txtMobile_KeyPress. On failure only the message shows, and the
            // End log is skipped.
            if (txtMobile.Text.Length != 10 || !txtMobile.Text.All(char.IsDigit))
            {
                MessageForm.vMessageOKSmallFonts(MobileEnum.First.Name, MobileEnum.Second.Name, MobileEnum.Third.Name);
                return;
            }
            // The number goes in as the first argument with the second left empty; the QR screen
            // passes them the other way round.
            this.OpenMember(txtMobile.Text, "");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void btnQRCode_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
            GlobalsForm.frmJalratroClubQRCodeOpen(frmMain.panelMain);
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
