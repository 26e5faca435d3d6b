/*
 * A kiosk screen where a parcel number is typed on on-screen keys or entered into the text box,
 * then sent to a shipment service to record a drop-off with printing. Key clicks build up
 * txtConsignment; pressing Enter submits it as QR input, and the print button submits it as typed
 * text, both through ReprintReceived. A one-second timer counts idle ticks in _count, which every
 * user action resets to zero. After 30 ticks with no popup open, the form closes and the home
 * screen opens. Handlers that open another dialog stop the timer first and restart it afterwards.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Services.EventHistory;
using DropOff_EDI_Connect.Sound;
using NLog;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    public partial class frmKeyboardV2 : Form
    {
        private static readonly ILogService _logger = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly SoundHelper sound = new SoundHelper();
        /// <summary>
        /// Text equal to this value is treated as empty input: keys replace it instead of appending
        /// to it, delete leaves it alone, and submitting it is rejected.
        /// </summary>
        string placeText = "ระบุหมายเลขพัสดุ";
        string errorText1 = "กรุณากรอกหรือสแกนคิวอาร์โค้ด / บาร์โค้ดมากกว่า 8 หลักขึ้นไป";

        /// <summary>
        /// Idle ticks since the last user action. With the designer's 1000 ms interval, an
        /// autoClose of 30 is about 30 seconds.
        /// </summary>
        private int _count = 0;
        private int autoClose = 30;

        public frmKeyboardV2()
        {
            InitializeComponent();
        }

        private void frmKeyboardV2_Load(object sender, EventArgs e)
        {
            _count = 0;
            timer1.Enabled = true;
            timer1.Start();
            // Pins the call-queue button to the bottom edge, e.g. 620 - 82 + 1 = 539 for the
            // designer sizes.
            btnCallQueue.Location = new Point(btnCallQueue.Location.X, this.Height - btnCallQueue.Height + 1);
            // The confirm button stays disabled until the print button has been pressed once.
            btnConfirm.Enabled = false;

            conErrorLabel.Text = string.Empty;
            conErrorLabel.Visible = false;
        }

        /// <summary>
        /// Shared by every key. The key value is the part of the button name after the first
        /// underscore: "btnNum_7" gives "7", "btnChar_Q" gives "Q", and "btn_del" gives "del". A
        /// button renamed without an underscore would make the index throw.
        /// </summary>
        private void btnNum_Click(object sender, EventArgs e)
        {
            _count = 0;

            string txt = ((Button)sender).Name.Split('_')[1];
            if (txt == "del")
            {
                if (txtConsignment.Text.Length > 0)
                {
                    // When the box shows the placeholder, delete removes nothing. Deleting the
                    // last real character, for example "A", leaves an empty box, which then gets
                    // the placeholder again.
                    if (txtConsignment.Text != placeText)
                    {
                        txtConsignment.Text = txtConsignment.Text.Substring(0, txtConsignment.Text.Length - 1);
                    }
                    if (txtConsignment.Text.Length == 0)
                    {
                        txtConsignment.PlaceHolder(placeText);
                    }
                }
            }
            else
            {
                // The first key pressed replaces the placeholder rather than appending to it.
                if (txtConsignment.Text == placeText)
                {
                    txtConsignment.Text = txt;
                }
                else
                {
                    txtConsignment.Text += txt;
                }

                txtConsignment.ForeColor = Color.Black;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _count = 0;
            // The idle timer is stopped while the popup is open so the countdown cannot close this
            // form behind it; it runs again afterwards and brings the kiosk home.
            timer1.Stop();
            timer1.Enabled = false;
            // The event is recorded before the popup opens, so it is logged even if the popup is
            // cancelled.
            EventHistoryService.SaveEvent(EventClickNames.EventDofCompleteName);
            GlobalsForm.showPrintPopup("D");

            timer1.Enabled = true;
            timer1.Start();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            _count = 0;
            EventHistoryService.SaveEvent(EventClickNames.EventBackName);

            // Closes and disposes the shared instance held in GlobalsForm before opening home in
            // the main panel.
            frmMain.HideContact();
            GlobalsForm.vfrmKeyboardV2.Close();
            GlobalsForm.vfrmKeyboardV2.Dispose();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
        }

        private void btnCallQueue_Click(object sender, EventArgs e)
        {
            _count = 0;
            timer1.Stop();
            timer1.Enabled = false;
            EventHistoryService.SaveEvent(EventClickNames.EventDofShortcutName);
            GlobalsForm.frmShortcutOpen();

            timer1.Enabled = true;
            timer1.Start();
        }

        /// <summary>
        /// Accepts only input of at least 8 characters that is not the placeholder. QR input is
        /// split on spaces. One token opens the QR error dialog. Two tokens or more than four are
        /// rejected as bad format. Three or four tokens use the first token, so "ABC12345 X Y"
        /// gives "ABC12345". Typed input is used whole.
        /// </summary>
        private void ReprintReceived(bool qrCode)
        {
            _logger.Info($"{System.Reflection.MethodBase.GetCurrentMethod().Name}|Start");
            if (txtConsignment.Text.Length >= 8 && txtConsignment.Text != placeText)
            {
                bool isPrint = true;
                var consignment = string.Empty;
                if (qrCode)
                {
                    string[] tokens = txtConsignment.Text.Split(' ');
                    if ((tokens.Count() == 0 || tokens.Count() > 4) || tokens.Count() == 2)
                    {
                        conErrorLabel.Text = "พบข้อมูล Scan QR มี Format ไม่ถูกต้อง :[ " + txtConsignment.Text + " ]";
                        conErrorLabel.Visible = true;
                        // Timer.Start also sets Enabled back to true, which undoes the caller's
                        // stop on this early return.
                        timer1.Start();
                        return;
                    }
                    //Drop off
                    if (tokens.Count() == 1)
                    {
                        // The using block disposes the dialog after ShowDialog returns. The box is
                        // cleared so the next entry starts empty.
                        using (var dialog = new frmDropOffErrorQRCode())
                        {
                            dialog.ShowDialog();
                            txtConsignment.Clear();
                            txtConsignment.Focus();
                        }
                        timer1.Start();
                        return;
                    }
                    consignment = tokens[0];
                }
                else
                {
                    consignment = txtConsignment.Text;
                }
                txtConsignment.SelectAll();
                txtConsignment.Focus();

                // The JalratroGo feature flag selects which shipment service records the drop-off.
                // Both branches handle the result the same way.
                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    SaveShipmentResultModel result;
                    string payerId;

                    // isPrint is always true in this method, so both services are asked to print.
                    result = DropOffExtension.CreateShipmentDropoff(consignment, isPrint, "DROP", out payerId);
                    if (result.IsSuccess)
                    {
                        _logger.Info($"{System.Reflection.MethodBase.GetCurrentMethod().Name}|GetShipment Success");
                        sound.Sound_SIP_Success();
                    }
                    else
                    {
                        //KF
                        if (payerId.ToUpper() == MasterData.JalratroFriends.ToUpper())
                        {
                            // The payer id is compared case-insensitively. A match opens the
                            // KF drop-off screen instead of showing an error and returns before
                            // the input is cleared.
                            GlobalsForm.vfrmKeyboardV2.Close();
                            GlobalsForm.vfrmKeyboardV2.Dispose();
                            GlobalsForm.frmDropOffKFOpen(frmMain.panelMain);
                            return;
                        }

                        // The service's own error message is shown, replacing the length error
                        // text.
                        conErrorLabel.Text = result.ErrorMessage;
                        conErrorLabel.Visible = true;
                        _logger.Error($"{System.Reflection.MethodBase.GetCurrentMethod().Name}|GetShipment Error");
                        sound.Sound_SIP_Error();
                    }

                }
                else
                {
                    SaveShipmentResultModel result;
                    string payerId;

                    result = SaveShipmentExtension.SaveShipmentDropoff(consignment, isPrint,out payerId);
                    if (result.IsSuccess)
                    {
                        _logger.Info($"{System.Reflection.MethodBase.GetCurrentMethod().Name}|GetShipment Success");
                        sound.Sound_SIP_Success();
                    }
                    else
                    {
                        //KF
                        if (payerId.ToUpper() == MasterData.JalratroFriends.ToUpper())
                        {
                            GlobalsForm.vfrmKeyboardV2.Close();
                            GlobalsForm.vfrmKeyboardV2.Dispose();
                            GlobalsForm.frmDropOffKFOpen(frmMain.panelMain);
                            return;
                        }

                        conErrorLabel.Text = result.ErrorMessage;
                        conErrorLabel.Visible = true;
                        _logger.Error($"{System.Reflection.MethodBase.GetCurrentMethod().Name}|GetShipment Error");
                        sound.Sound_SIP_Error();
                    }
                }
                
                // After success or a service error, the box is cleared for the next parcel. Any
                // error text stays visible.
                txtConsignment.Clear();
                txtConsignment.SelectAll();
                txtConsignment.Focus();
            }
            else
            {
                // Covers both input that is too short and the untouched placeholder.
                sound.Sound_SIP_Error();

                conErrorLabel.Text = errorText1;
                conErrorLabel.Visible = true;
                _logger.Error($"{System.Reflection.MethodBase.GetCurrentMethod().Name}|Print Label: {errorText1}");
                txtConsignment.Clear();
                txtConsignment.SelectAll();
                txtConsignment.Focus();
            }
            // Restarts the idle timer that the calling handler stopped, on every path that reaches
            // the end.
            timer1.Enabled = true;
            timer1.Start();
            _logger.Info($"{System.Reflection.MethodBase.GetCurrentMethod().Name}|End");
        }

        private void txtConsignment_KeyPress(object sender, KeyPressEventArgs e)
        {
            _count = 0;

            // Only Enter submits. Other keys just reset the idle count and reach the box as
            // normal.
            if (e.KeyChar == (char)Keys.Enter)
            {
                timer1.Stop();
                timer1.Enabled = false;
                ReprintReceived(true);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            _count = 0;
            timer1.Stop();
            timer1.Enabled = false;
            EventHistoryService.SaveEvent(EventClickNames.EventDofPrintName);
            btnConfirm.Enabled = true;
            // Submitted with qrCode false, so the whole text is used as the consignment with no
            // space splitting.
            ReprintReceived(false);
        }

        private int findCenter(int fullWidth, int eleWidth)
        {
            // Integer halves are truncated. For example, 1280 and 1024 give 640 - 512 = 128.
            return (fullWidth / 2) - (eleWidth / 2);
        }

        private void frmKeyboardV2_SizeChanged(object sender, EventArgs e)
        {
            // With the designer sizes (1280 by 620 form, 1024 by 620 panel), this puts the panel
            // at (128, 0).
            panel1.Location = new Point(findCenter(this.Width, panel1.Width), findCenter(this.Height, panel1.Height));
            // Here the button is placed against the panel height with no +1, e.g. 620 - 82 = 538,
            // the designer's value. The Load handler uses the form height plus one instead.
            btnCallQueue.Location = new Point(btnCallQueue.Location.X, panel1.Height - btnCallQueue.Height);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            _count++;
            // While any popup is open the count is held at zero, so the form never closes
            // underneath a popup.
            if (frmMain.IsOpenPopup)
            {
                _count = 0;
            }
            // The count only rises by one from zero, so an equality test is enough to catch the
            // limit.
            if (_count == autoClose)
            {
                timer1.Stop();
                timer1.Enabled= false;
                Close();
                GlobalsForm.frmHomeOpen(frmMain.panelMain);
            }
        }
    }
}
