/*
 * Runs a drop-off screen where a customer identifies by a 10-digit phone number confirmed by OTP,
 * or by scanning a QR code, and their batches load into dgvDetailWaiting. Clicking a batch fills
 * dgvDetailReceive with consignments to tick and print labels for, and dgvDetailConfirm with
 * consignments already in the system. A code scanned into txtQRConsignment is either checked
 * against both grids or printed as a label. Confirming runs PrintDeposit, which saves each
 * confirmed consignment and then records the receipt locally through ScanBarcode or through the
 * cloud through PrintReceivedServerless, depending on the JalratroGo feature, before reloading the
 * batches. The handlers share state through the controls: the lookup value comes from whichever of
 * txtTelNum or txtJalratroFriendsQR is non-blank, and the current row of dgvDetailWaiting names
 * the batch that printing and saving reuse.
 */
using BarcodeLib;
using GetConsignmentExtension = DropOff_EDI_Connect.Extension.JalratroFriends.GetConsignmentExtension;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.ErrorEnum;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.JalratroFriends;
using PrintLicensePlateExtension = DropOff_EDI_Connect.Extension.JalratroFriends.PrintLicensePlateExtension;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.JalratroFriends;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Sound;
using DropOff_EDI_Connect.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    public partial class frmDropOffKF : Form
    {
        /// <summary>
        /// One logger for the class, named after the declaring type, so every entry from this form
        /// is tagged with frmDropOffKF.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Plays the success and error tones after saving and printing.
        /// </summary>
        private SoundHelper sound = new SoundHelper();

        /// <summary>
        /// Placeholder shown in txtTelNum. txtTelNum_KeyPress compares the box against this text to
        /// tell a placeholder from a typed number, so both must use the same string.
        /// </summary>
        private string placeTextTelNum = "ระบุหมายเลขโทรศัพท์";

        public frmDropOffKF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fixes the grid sizing and row selection, fills the screen, and puts the focus on the
        /// phone box. Every action control after the search starts disabled.
        /// </summary>
        private void frmDropOffKF_Load(object sender, EventArgs e)
        {
            dgvDetailWaiting.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvDetailWaiting.AllowUserToResizeRows = false;
            dgvDetailWaiting.AllowUserToResizeColumns = false;
            dgvDetailWaiting.ReadOnly = true;
            dgvDetailWaiting.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvDetailReceive.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvDetailReceive.AllowUserToResizeRows = false;
            dgvDetailReceive.AllowUserToResizeColumns = false;
            dgvDetailReceive.ReadOnly = true;
            dgvDetailReceive.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.WindowState = FormWindowState.Maximized;
            this.Activate();

            txtTelNum.Focus();
            txtTelNum.Select();
            // Confirm and print stay off until a batch or consignment exists. txtQRConsignment is
            // enabled only when a batch row is clicked in dgvDetailWaiting_CellMouseClick.
            btnConfirm.Enabled = false;
            btnPrint.Enabled = false;
            txtQRConsignment.Enabled = false;
            pictureBoxProgress.Visible = false;
            txtTelNum.PlaceHolder(placeTextTelNum);
            // Only runs with the JalratroGo feature on. The date is formatted with en-US so it
            // stays on the Gregorian calendar. Under a Thai system culture the default calendar is
            // Buddhist, which would give a different year. If GetEODAlready returns false, the
            // whole application exits.
            if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.JalratroGo))
            {
                CultureInfo culture = new CultureInfo("en-US");
                var todate = DateTime.Now.ToString("yyyyMMdd", culture);
                var result = sProfile.branchId.GetEODAlready(todate);
                if (!result)
                {
                    MessageBox.Show("สาขาได้ทำการปิดร้านแล้ว วันที่ " + DateTime.Now.ToString("dd/MM/yyyy", culture)
                       + Environment.NewLine + "กรุณาทำรายการใหม่ในวันพรุ่งนี้", "ไม่สามารถเปิดโปรแกรมได้");
                    Application.Exit();
                    return;
                }
            }
        }

        /// <summary>
        /// Closes and disposes the instance held in GlobalsForm.vfrmDropOffKF, then opens the home
        /// screen inside frmMain.panelMain.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            GlobalsForm.vfrmDropOffKF.Close();
            GlobalsForm.vfrmDropOffKF.Dispose();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
        }

        /// <summary>
        /// Typing a phone number cancels QR mode by clearing and disabling the QR box. This keeps
        /// the pValue choice in the search handlers on the phone number.
        /// </summary>
        private void txtTelNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtJalratroFriendsQR.Clear();
            txtJalratroFriendsQR.Disabled();
            if (txtTelNum.Text == placeTextTelNum)
                txtTelNum.ClearAndFocus();
        }

        /// <summary>
        /// Searches by phone number only after the number passes the format check and the OTP
        /// dialog returns OK. Either failure shows the same not-found message and stops before any
        /// lookup.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {

            // The text must be exactly ten characters, all of them digits. A 9-digit entry fails,
            // and so does one with a dash or a space. The placeholder text also fails, because it
            // is not digits.
            if (this.txtTelNum.Text.Length != 10 || !txtTelNum.Text.All(Char.IsDigit) || string.IsNullOrWhiteSpace(this.txtTelNum.Text))
            {
                MessageForm.vMessageOKSmallFonts(JalratroFriendsEnum.NotFoundID.First.Name, JalratroFriendsEnum.NotFoundID.Second.Name, JalratroFriendsEnum.NotFoundID.Third.Name, "แจ้งเตือน");
                return;
            }
            else
            {
                // Builds frmOTP for the typed number and reads its DialogResult. Anything other
                // than OK ends the search.
                using (frmOTP frm = new frmOTP(txtTelNum.Text))
                {
                    if (!(frm.DialogResult == DialogResult.OK))
                    {
                        MessageForm.vMessageOKSmallFonts(JalratroFriendsEnum.NotFoundID.First.Name, JalratroFriendsEnum.NotFoundID.Second.Name, JalratroFriendsEnum.NotFoundID.Third.Name, "แจ้งเตือน");
                        return;
                    }
                }
            }

            // Prefers the phone number and falls back to the scanned QR value. After a successful
            // phone search the phone box is non-blank, so the number is used.
            var pValue =
                !string.IsNullOrWhiteSpace(this.txtTelNum.Text)
                ? this.txtTelNum.Text
                : this.txtJalratroFriendsQR.Text;

            // Hands the lookup value to GetBatchExtension.GetBatch together with every grid,
            // button and checkbox that it receives for the batch and consignment views.
            GetBatchExtension.GetBatch(
                  pValue
                , txtQRConsignment
                , btnConfirm
                , btnPrint
                , dgvDetailReceive
                , dgvDetailConfirm
                , dgvDetailWaiting
                , chkAll);
            return;
        }

        /// <summary>
        /// Asks for confirmation before PrintDeposit runs. Only an OK result saves anything.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Rows left in dgvDetailReceive mean some consignments were never scanned in, so the
            // prompt warns about this and the cancel button says go back instead of not yet.
            string title = dgvDetailReceive.Rows.Count > 0 ? "คุณยังนำพัสดุเข้าระบบไม่ครบ \r\n คุณยืนยันที่จะพิมพ์ใบนำฝากใช่หรือไม่" : "คุณยืนยันที่จะพิมพ์ใบนำฝากใช่หรือไม่";
            string cancal = dgvDetailReceive.Rows.Count > 0 ? "กลับไปหน้าก่อน" : "ยังก่อน";
            using (frmShowDialogCustom frm = new frmShowDialogCustom("แจ้งเตือน", title, "ยืนยัน", cancal))
            {
                if (frm.DialogResult == DialogResult.OK)
                {
                    PrintDeposit();
                }
            }

        }

        /// <summary>
        /// Prints a label for each ticked row of dgvDetailReceive, then reloads the selected batch
        /// so the grids show which labels are now printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            btnPrint.Disabled();
            var pCountCheck = dgvDetailReceive.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkDetailReceive"].Value) == true);
            // More than 100 ticked rows shows an error and nothing is printed.
            if (pCountCheck.Count() > 100)
            {
                MessageForm.vMessageOK(JalratroFriendsEnum.ConsignmentOverError.First.Name, JalratroFriendsEnum.ConsignmentOverError.Second.Name, JalratroFriendsEnum.ConsignmentOverError.Third.Name, "แจ้งเตือน");
                return;
            }
            // With select-all on and more than one row, the customer must confirm printing
            // everything. Declining re-enables the button and prints nothing.
            if (chkAll.Checked && dgvDetailReceive.Rows.Count > 1)
            {
                using (frmShowDialogCustom frm = new frmShowDialogCustom(string.Empty, JalratroFriendsEnum.PrintLicensePlateAll.Text.Name, JalratroFriendsEnum.PrintLicensePlateAll.Yes.Name, JalratroFriendsEnum.PrintLicensePlateAll.No.Name))
                {
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        ExtensionMethod.Enabled(btnPrint);
                        return;
                    }
                }
            }
            foreach (DataGridViewRow row in dgvDetailReceive.Rows)
            {
                if (!Convert.ToBoolean(row.Cells["chkDetailReceive"].Value))
                {
                    continue;
                }
                // The first label that fails to print ends the loop, so rows after it are not
                // attempted. The grids are still refreshed below.
                if (!PrintLicensePlateExtension.PrintLicensePlate(row.Cells["confirmConsignmentNo"].Value.ToString()))
                {
                    break;
                }
            }
            // Needs a current row in dgvDetailWaiting. Its Batch_No cell names the batch to
            // reload.
            GetConsignmentExtension.GetConsignment(dgvDetailWaiting.CurrentRow.Cells["Batch_No"].Value.ToString(), dgvDetailReceive, dgvDetailConfirm, chkAll);
            return;
        }

        /// <summary>
        /// Toggles the tick on the clicked row and then keeps btnPrint and chkAll in step with the
        /// number of ticked rows.
        /// </summary>
        private void dgvDetailReceive_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvDetailReceive.RowCount > 0)
            {
                if (e.RowIndex >= 0)
                {
                    // A header click has RowIndex -1 and toggles nothing. A body click expects the
                    // check cell to already hold a bool, because the value is cast directly.
                    dgvDetailReceive.Rows[e.RowIndex].Cells["chkDetailReceive"].Value = !(bool)dgvDetailReceive.Rows[e.RowIndex].Cells["chkDetailReceive"].Value;
                }
                var check = dgvDetailReceive.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkDetailReceive"].Value) == true);
                if (check.Count() > 0)
                {
                    ExtensionMethod.Enabled(btnPrint);
                    // Setting chkAll.Checked raises chkAll_CheckedChanged when the value changes.
                    // For example, with 3 rows, ticking the third sets chkAll to true, and
                    // unticking one of 3 sets it to false while leaving the other two ticked.
                    chkAll.Checked = dgvDetailReceive.RowCount == check.Count();
                }
                else
                {
                    btnPrint.Disabled();
                    chkAll.Checked = false;
                }
            }
        }

        /// <summary>
        /// Keeps the ticks on the rows in step with the select-all box. Column 0 is
        /// chkDetailReceive.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked)
            {
                foreach (DataGridViewRow row in dgvDetailReceive.Rows)
                {
                    row.Cells[0].Value = chkAll.Checked;
                }
            }
            var check = dgvDetailReceive.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkDetailReceive"].Value) == true);
            if (check.Count() > 0)
            {
                // Rows are cleared only when every row is still ticked. For example, if all 3 rows
                // are ticked and the user unchecks chkAll, the count is 3 of 3, so all are
                // cleared. If chkAll turned false because the user unticked one row, the count is
                // 2 of 3 and the other two stay ticked.
                if(check.Count() == dgvDetailReceive.RowCount)
                {
                    foreach (DataGridViewRow row in dgvDetailReceive.Rows)
                    {
                        row.Cells[0].Value = chkAll.Checked;
                    }
                }
                var checkprint = dgvDetailReceive.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkDetailReceive"].Value) == false);
                // Printing stays enabled while at least one row is ticked. It is disabled only
                // when every row is unticked.
                btnPrint.Enabled = !(checkprint.Count() == dgvDetailReceive.RowCount);
            }
            else
            {
                btnPrint.Disabled();
            }

        }

        /// <summary>
        /// Switches to QR login. Clearing txtTelNum makes the search handlers fall back to the QR
        /// text. The search button is disabled because a QR entry searches when Enter is pressed in
        /// txtJalratroFriendsQR_KeyPress.
        /// </summary>
        private void JalratroFriendsQR_Click(object sender, EventArgs e)
        {
            this.txtTelNum.Enabled = false;
            this.txtTelNum.Text = "";
            this.txtJalratroFriendsQR.Enabled = true;
            this.txtJalratroFriendsQR.Focus();
            this.txtJalratroFriendsQR.Select();
            this.txtJalratroFriendsQR.Text = "";
            this.btnSearch.Enabled = false;
        }

        /// <summary>
        /// Switches back to phone login. It clears the QR box and turns the search button back on.
        /// </summary>
        private void telLogin_Click(object sender, EventArgs e)
        {
            this.txtJalratroFriendsQR.Enabled = false;
            this.txtJalratroFriendsQR.Text = "";
            this.txtTelNum.Enabled = true;
            this.txtTelNum.Focus();
            this.txtTelNum.Select();
            this.txtTelNum.Text = "";
            this.btnSearch.Enabled = true;
        }

        /// <summary>
        /// Opens the on-screen keyboard as a modal dialog. Only an OK result copies its trimmed
        /// consignmentNo into the phone box, and the dialog is disposed either way.
        /// </summary>
        private void txtTelNum_MouseClick(object sender, MouseEventArgs e)
        {
            frmKeryboard frmKeryboard = new frmKeryboard();
            frmKeryboard.ShowDialog();
            if (frmKeryboard.DialogResult == DialogResult.OK)
            {
                txtTelNum.Text = frmKeryboard.consignmentNo.Trim();
            }
            frmKeryboard.Dispose();
        }

        /// <summary>
        /// Enter decides how the scan is handled. A value containing a space is checked against the
        /// grids. A value with no space is printed as a label.
        /// </summary>
        private void txtQRConsignment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // IndexOf greater than 0 means a space after the first character. For example,
                // "ABC 123" has its space at index 3, so only "ABC" is passed on.
                if (txtQRConsignment.Text.IndexOf(" ") > 0)
                {
                    var conNo = txtQRConsignment.Text.Split(' ')[0];

                    conNo.CheckConsignmentDuplicate(dgvDetailReceive, dgvDetailConfirm);
                    if (dgvDetailReceive.Rows.Count == 0)
                        btnPrint.Disabled();
                }
                else if (txtQRConsignment.Text.IndexOf(" ") < 0)
                {
                    // With no space, the whole text is the consignment number whose label is
                    // printed, and it appears in the failure message. The batch is reloaded either
                    // way.
                    if (!PrintLicensePlateExtension.PrintLicensePlate(txtQRConsignment.Text))
                    {
                        MessageForm.vMessageOK(JalratroFriendsEnum.PrintLicensePlateNotComplete.First.Name, string.Format(JalratroFriendsEnum.PrintLicensePlateNotComplete.Second.Name, txtQRConsignment.Text), JalratroFriendsEnum.PrintLicensePlateNotComplete.Third.Name, "แจ้งเตือน");
                    }
                    //เรียกพัสดุอีกครั้งเพื่ออัพเดท สถานะ กรณีพิมพ์ใบปะหน้าไม่ทัน
                    GetConsignmentExtension.GetConsignment(dgvDetailWaiting.CurrentRow.Cells["Batch_No"].Value.ToString(), dgvDetailReceive, dgvDetailConfirm, chkAll);
                }
                else
                {
                    // Reached only when IndexOf returns 0, meaning the text starts with a space,
                    // for example " ABC".
                    MessageForm.vMessageOK(JalratroFriendsEnum.ScanConsignmentNotMatch.First.Name, JalratroFriendsEnum.ScanConsignmentNotMatch.Second.Name, JalratroFriendsEnum.ScanConsignmentNotMatch.Third.Name, "แจ้งเตือน");
                }
                txtQRConsignment.ClearAndFocus();
            }
            // Runs on every key press, not only Enter. Confirm turns on as soon as
            // dgvDetailConfirm holds any row.
            if (dgvDetailConfirm.Rows.Count > 0)
            {
                ExtensionMethod.Enabled(btnConfirm);
            }
        }

        /// <summary>
        /// On Enter with a non-blank scan, strips an optional "KFS:" prefix and looks up batches
        /// with the result.
        /// </summary>
        private void txtJalratroFriendsQR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (!string.IsNullOrWhiteSpace(txtJalratroFriendsQR.Text))
                {
                    // The match ignores case, and the value becomes the upper-cased segment
                    // between the first and second colon. For example, "kfs:ab12" becomes "AB12",
                    // and "KFS:A:B" becomes "A".
                    if(txtJalratroFriendsQR.Text.ToUpper().IndexOf("KFS:") > -1)
                    {
                        txtJalratroFriendsQR.Text = txtJalratroFriendsQR.Text.ToUpper().Split(':')[1];
                    }
                    // txtTelNum was cleared when QR mode started, so this takes the QR value.
                    var pValue =
                        !string.IsNullOrWhiteSpace(this.txtTelNum.Text)
                        ? this.txtTelNum.Text
                        : this.txtJalratroFriendsQR.Text;

                    GetBatchExtension.GetBatch(
                          pValue
                        , txtQRConsignment
                        , btnConfirm
                        , btnPrint
                        , dgvDetailReceive
                        , dgvDetailConfirm
                        , dgvDetailWaiting
                        , chkAll);
                }
            }
        }

        /// <summary>
        /// Saves every consignment in dgvDetailConfirm, then records the receipt locally or through
        /// the cloud service, depending on JalratroGo. A missing consignment detail returns at once.
        /// Rows already handled keep what was saved for them, and the batch list is not refreshed.
        /// </summary>
        private void PrintDeposit()
        {
            _logger.Info($"Start :  {MethodBase.GetCurrentMethod().DeclaringType}()");
            btnConfirm.Disabled();
            // Taken before saving, so the reload at the end uses the same lookup value as the
            // search.
            var pValue =
                  !string.IsNullOrWhiteSpace(this.txtTelNum.Text)
                  ? this.txtTelNum.Text
                  : this.txtJalratroFriendsQR.Text;
            try
            {
                foreach (DataGridViewRow row in dgvDetailConfirm.Rows)
                {
                    // Cell 1 of dgvDetailConfirm holds the consignment number.
                    var consignmentNo = (string)row.Cells[1].Value;
                    var consignmentDetail = GetConsignmentDetailExtension.GetConsignmentDetail(consignmentNo);
                    // This early return skips the final reload and re-enables confirm so the
                    // customer can retry.
                    if (consignmentDetail == null || consignmentDetail.shipmentInfoDetail == null || consignmentDetail.packages == null)
                    {
                        _logger.Info($"End :  {MethodBase.GetCurrentMethod().DeclaringType}()");
                        ExtensionMethod.Enabled(btnConfirm);
                        return;
                    }

                    string error = string.Empty;
                    // Without JalratroGo the shipment goes to the local database. With it, the
                    // cloud save happens here and a label prints for each consignment.
                    if (!FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.JalratroGo))
                    {
                        using (clsDatabase db = new clsDatabase())
                        {
                            db.SaveShipment(consignmentDetail.shipmentInfoDetail, ref error);
                        }
                    }
                    else
                    {
                        var consignmentSaveDetail = GetConsignmentDetailAndSaveExtension.GetConsignmentDetailAndSave(consignmentNo, sProfile.branchId);
                        if (consignmentSaveDetail == null || consignmentSaveDetail.shipmentInfoDetail == null || consignmentSaveDetail.packages == null)
                        {
                            sound.Sound_SIP_Error2();
                            _logger.Info($"End :  {MethodBase.GetCurrentMethod().DeclaringType}()");
                            MessageForm.vMessageOK(JalratroFriendsEnum.SaveReceivedError.First.Name, JalratroFriendsEnum.SaveReceivedError.Second.Name, JalratroFriendsEnum.SaveReceivedError.Third.Name, "แจ้งเตือน");
                            ExtensionMethod.Enabled(btnConfirm);
                            return;
                        }
                        PrintLicencePlateExtension.PrintLicensePlate(consignmentSaveDetail.shipmentInfoDetail.consignmentNo, false, consignmentSaveDetail.packages);
                    }
                }
                if (!FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.JalratroGo))
                {
                    _logger.Info($"Save Receive");
                    var pBatch = dgvDetailWaiting.CurrentRow.Cells["Batch_No"].Value.ToString();
                    // A batch number starting with "D" passes true, and ScanBarcode then skips the
                    // export flag. For example, "D123" passes true and "B123" passes false.
                    ScanBarcode(pBatch.StartsWith("D"));
                }
                else
                {
                    _logger.Info($"Save Receive");
                    PrintReceivedServerless();
                }
            }
            catch (Exception ex)
            {
                // Any exception here is logged and played as an error tone, and the batch list is
                // still reloaded below.
                sound.Sound_SIP_Error2();
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
            }

            _logger.Info($"GetBatch");
            GetBatchExtension.GetBatch(
                  pValue
                , txtQRConsignment
                , btnConfirm
                , btnPrint
                , dgvDetailReceive
                , dgvDetailConfirm
                , dgvDetailWaiting
                , chkAll);

            _logger.Info($"End :  {MethodBase.GetCurrentMethod().DeclaringType}()");
            // Confirm ends disabled after the reload, whatever state the reload left it in.
            btnConfirm.Disabled();
            return;
        }

        /// <summary>
        /// Selecting a batch empties both consignment grids and loads the batch's consignments.
        /// Column 1 is Batch_No.
        /// </summary>
        private void dgvDetailWaiting_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click, where RowIndex is -1, still clears the grids and resets the buttons
            // but loads nothing.
            if (dgvDetailWaiting.RowCount > 0)
            {
                // Clear Every DataGridView
                dgvDetailConfirm.Clear();
                dgvDetailReceive.Clear();

                if (e.RowIndex >= 0)
                {
                    try
                    {
                        GetConsignmentExtension.GetConsignment(dgvDetailWaiting.Rows[e.RowIndex].Cells[1].Value.ToString(), dgvDetailReceive, dgvDetailConfirm, chkAll);
                    }
                    catch (Exception ex)
                    {
                        // A load failure is only logged, and the screen stays on the emptied
                        // grids.
                        _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                    }
                }

                // Every click ends with scanning enabled and both confirm and print off, so each
                // new selection must earn them again.
                ExtensionMethod.Enabled(txtQRConsignment);
                txtQRConsignment.ClearAndFocus();
                btnConfirm.Disabled();
                btnPrint.Disabled();
            }
        }

        /// <summary>
        /// บันทึกรับพัสดุ
        /// </summary>
        private void PrintReceivedServerless()
        {
            List<string> consignmentList = new List<string>();
            // Groups the rows by the consignment number in cell 1, so duplicate rows are sent only
            // once. For example, rows A, B, A give the list [A, B].
            var consignmentGroups = dgvDetailConfirm.Rows.Cast<DataGridViewRow>()
                .GroupBy(x => x.Cells[1].Value)
                .ToList();
            for (int i = 0; i < consignmentGroups.Count; i++)
            {
                consignmentList.Add(consignmentGroups[i].Key.ToString());
            }
            ResSaveReceivedModel res = SaveReceivedExtension.SaveReceived(consignmentList);
            // Success means a non-null status whose statusCode is the string "200". Any other
            // result only plays the error tone.
            if (res != null && res.status != null && "200".Equals(res.status.statusCode))
            {
                string lbl_Header = "";
                string lbl_Detail1 = "";
                string lbl_Detail2 = "";
                PrintDropoffReceiptExtension.PrintDropoffReceipt(res, "All", ref lbl_Header, ref lbl_Detail1, ref lbl_Detail2, true);
                // A non-empty lbl_Header signals that the receipt did not print. The message is
                // shown and the method returns before any status is updated.
                if (lbl_Header != "")
                {
                    sound.Sound_SIP_Error2();
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Label: " + lbl_Header + " " + lbl_Detail1 + " " + lbl_Detail2);
                    MessageForm.vMessageOK(lbl_Header, lbl_Detail1, lbl_Detail2, "Print Label");
                    return;
                }
                // Marks every confirmed row "dropoff_confirmed" for the branch. The success tone
                // plays only if this update succeeds.
                var checkUpdate = Extension.JalratroFriends.UpdatestatusConsignmentExtension
                    .UpdatestatusConsignment(dgvDetailConfirm, "dropoff_confirmed", sProfile.branchId);
                if (!checkUpdate)
                {
                    sound.Sound_SIP_Error2();
                    _logger.Info($"End :  {MethodBase.GetCurrentMethod().DeclaringType}()");
                    return;
                }
                else
                    sound.Sound_SIP_Success();
            }
            else
            {
                sound.Sound_SIP_Error2();
            }
        }

        /// <summary>
        /// Saves a receipt head from the branch profile, then saves each distinct consignment's
        /// detail and packages under it. On full success it flags the head, updates consignment
        /// status, prints a receipt and, unless EcommerceKF is true, marks it for export.
        /// </summary>
        private void ScanBarcode(bool EcommerceKF)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string receivedNo = "";
            try
            {
                // An empty branch id saves nothing and shows the branch-not-found message instead.
                if (sProfile.branchId != "")
                {
                    DropoffShipmentHead ds = new DropoffShipmentHead(); //Get Profile Branch to Save Header
                    ds.BranchID = sProfile.branchId;
                    ds.BranchName = sProfile.branchName;
                    ds.Address1 = sProfile.address1;
                    ds.Address2 = sProfile.address2;
                    ds.CompanyName = sProfile.companyName;
                    ds.is_bsd = 0;
                    ds.PostalCode = sProfile.postalCode;
                    ds.TaxID = sProfile.taxID;
                    ds.Telephone = sProfile.telephone;
                    // "ff" gives hundredths after a colon. For example, 14:05:09.37 is written 14:05:09:37.
                    ds.Received_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ff", CultureInfo.InvariantCulture);
                    ds.TotalBoxes = dgvDetailConfirm.CheckTotalBoxes();
                    ds.TotalShipment = dgvDetailConfirm.CheckTotalShipment();
                    ds.UserID = "DROPOFF";
                    ds.UserName = "DROPOFF";
                    ds.canceled_con = 0;
                    ds.received_ref = string.Empty;
                    string vMessage_SIP = "";
                    using (clsDatabase db = new clsDatabase())
                    {
                        // saveDropOffHead returns the new receipt number. An empty string means
                        // the head was not saved.
                        receivedNo = db.saveDropOffHead(ds); //Save Receive Head
                    }
                    string vDetail_Message = "", vDetail_Message_Title = "", vDetail_Message_ID = "";
                    string lbl_Header = "";
                    string lbl_Detail1 = "";
                    string lbl_Detail2 = "";
                    string vAlert_Message = "";
                    string vAlert_Message_1 = "";
                    string vAlert_Message_2 = "";
                    string vMessageTitle_SIP = "";
                    string vMessageID_SIP = "";
                    // Starts false, so a confirm grid with no usable consignment numbers skips the
                    // loop and the head is cancelled as a failed save.
                    bool saveFlag = false;
                    if (receivedNo != "") //If SaveHeader Successful
                    {
                        // Skips blank cells and groups by value, so each consignment number is
                        // saved once under this receipt.
                        var con = dgvDetailConfirm.Rows.Cast<DataGridViewRow>().Where(row => row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0)
                                .GroupBy(row => row.Cells[1].Value)
                                .Select(grp => new { con = grp.Key })
                                .ToList();
                        int totalRow = con.Count;

                        for (int i = 0; i < totalRow; i++)
                        {
                            string con_no = con[i].con.ToString();
                            using (clsDatabase db = new clsDatabase())
                            {
                                var current = db.getDropOffDetail(con_no, ref vAlert_Message, ref vAlert_Message_1, ref vAlert_Message_2);
                                if (current != null)
                                {
                                    if (db.saveDropOffDetail(receivedNo, con_no, current, ref vDetail_Message, ref vDetail_Message_Title, ref vDetail_Message_ID))
                                    {
                                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|Save Complete: " + vDetail_Message);
                                        // The package count comes from the consignment number, and
                                        // SavePackageDropoff_SIP stores that count against this
                                        // receipt.
                                        int totalPackage = con_no.checkTotalPackageForSave();
                                        if (db.SavePackageDropoff_SIP(sProfile.branchId, receivedNo, con_no, totalPackage, ref vMessage_SIP, ref vMessageTitle_SIP, ref vMessageID_SIP))
                                        {
                                            saveFlag = true;
                                            con_no.ScanLabelPackageComplete(receivedNo);
                                        }
                                        else
                                        {
                                            saveFlag = false;
                                            con_no.ScanLabelSavePackageError(receivedNo, vMessage_SIP, vMessageTitle_SIP, vMessageID_SIP);
                                        }
                                    }
                                    else
                                    {
                                        saveFlag = false;
                                        con_no.ScanLabelSaveDropOffDetailError(vDetail_Message, vDetail_Message_Title, vDetail_Message_ID);
                                    }
                                }
                                else //If Search Consignment Not Found
                                {
                                    saveFlag = false;
                                    con_no.ScanLabelConsignmentNotFound(vAlert_Message, vDetail_Message_Title, vDetail_Message_ID);
                                }
                                // The first failing consignment stops the loop. Consignments after
                                // it are not saved, and the head is cancelled below.
                                if (!saveFlag)
                                {
                                    break;
                                }
                            }
                        }
                        // Runs only when the last consignment handled saved fully. Because the
                        // loop breaks on any failure, that means every consignment was saved.
                        if (saveFlag)
                        {
                            using (clsDatabase db = new clsDatabase())
                            {
                                db.UpdateFlagBsd(receivedNo);
                            }
                            // A failed receipt update shows an error and returns before the status
                            // update, the receipt print and the export flag.
                            if (!receivedNo.CheckUpdateReceived())
                            {
                                receivedNo.ScanLabelUpdateReceiveError();
                                return;
                            }
                            sound.Sound_SIP_Success();
                            var checkUpdate = Extension.JalratroFriends.UpdatestatusConsignmentExtension
                                .UpdatestatusConsignment(dgvDetailConfirm, "dropoff_confirmed", sProfile.branchId);
                            if (!checkUpdate)
                            {
                                _logger.Info($"End :  {MethodBase.GetCurrentMethod().DeclaringType}()");
                                return;
                            }
                            PrintDropoffReceiptExtension.PrintDropoffReceipt(receivedNo, sProfile.branchId, "Received", ref lbl_Header, ref lbl_Detail1, ref lbl_Detail2, true);
                            using (clsDatabase db = new clsDatabase())
                            {
                                // The export flag is written only when EcommerceKF is false, which
                                // means the batch number does not start with "D".
                                if(!EcommerceKF)
                                    db.SaveEXP004ExportFlag("ReceiptDropoffInfo", receivedNo); //Flag Export
                            }
                            // Clearing the number here means an exception thrown later in the
                            // catch block does not cancel a receipt that was already saved in
                            // full.
                            receivedNo = ""; //Clear Receipt ID
                            if (lbl_Header != "")
                            {
                                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Receive: " + lbl_Header + " " + lbl_Detail1 + " " + lbl_Detail2);
                                MessageForm.vMessageOK(lbl_Header, lbl_Detail1, lbl_Detail2, "Print Receive");
                                this.pictureBoxProgress.Visible = false;
                                return;
                            }
                        }
                        else
                        {
                            // Cancels the head when any consignment failed, then reports the
                            // failed receipt number.
                            using (clsDatabase db = new clsDatabase())
                            {
                                db.setCancelReceivedHead(receivedNo);
                            }
                            txtQRConsignment.ScanLabelSaveReceiveError(receivedNo);
                        }
                        pictureBoxProgress.Visible = false;
                    }
                    else
                    {
                        txtQRConsignment.ScanLabelSaveReceiveHeaderError(receivedNo);
                    }
                }
                else
                {
                    txtQRConsignment.ScanLabelNotFoundBranch();
                }
            }

            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: Scan Con");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                // A throw after the head was saved cancels it and tells the customer, as a failed
                // save does.
                if (receivedNo != "")
                {
                    using (clsDatabase db = new clsDatabase())
                    {
                        db.setCancelReceivedHead(receivedNo);
                    }
                    txtQRConsignment.ScanLabelSaveReceiveError(receivedNo);
                }
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            OpenFromHowToUse();
        }

        private void lblHowTo_Click(object sender, EventArgs e)
        {
            OpenFromHowToUse();
        }

        /// <summary>
        /// Shows the how-to image in a modal dialog and disposes it after it closes. Both the label
        /// and the icon in the header open it.
        /// </summary>
        private void OpenFromHowToUse()
        {
            frmHowTo frm = new frmHowTo
            {
                Image = clsGlobals.picture_HowToKF
            };
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
