/*
 * Runs a Windows Forms screen where staff scan parcel labels into a grid and then confirm to save
 * and print a drop-off receipt. Each Enter in the barcode box splits the scan into consignment,
 * package and total-package parts. The scan is checked against the local database through
 * clsDatabase and DropOffExtension, or against a remote lookup when the JalratroGo feature is
 * active. One grid row is added per accepted package, and the totals label is recomputed after
 * every add or delete. Confirm shows a popup, then either saves a receipt head plus
 * per-consignment details locally (ScanBarcode) or sends the consignment list to SaveReceived, and
 * prints the result. flag_state_save keeps a second confirm from overlapping one that is still
 * running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.FirstMile;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.FirstMileModels;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Properties;
using DropOff_EDI_Connect.Sound;
using DropOff_EDI_Connect.Log;
using Newtonsoft.Json;
using DropOff_EDI_Connect.ErrorEnum;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Screen placed into frmMain.panelMain and reached through the shared GlobalsForm.vfrmOrder
    /// instance, which every close path here uses instead of this.
    /// </summary>
    public class frmOrder : Form
    {
        #region Logging
        /// <summary>
        /// One static logger for all instances; every handler logs a Start entry, and End is logged
        /// on the success path of ConfigGridView, btnClose_Click and frmOrder_Load and inside the
        /// catch blocks elsewhere.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        private Panel panel1;
        private Label labelHead;
        private Button btnClose;
        private Button btnConfirm;
        /// <summary>
        /// Input for scanned labels; only Enter triggers processing, and most outcomes clear it and
        /// put focus back for the next scan.
        /// </summary>
        private TextBox txtScanBarcode;
        /// <summary>
        /// Four columns after ConfigGridView: row number, consignment number, package number (the
        /// column headed Boxes), and a Delete button at index 3.
        /// </summary>
        private DataGridView dgvConsignment;
        private Label labelBarcode;
        private PictureBox pictureBox1;
        private Label labelStep1;
        private Label labelStep2;
        private Label labelEmp;
        /// <summary>
        /// Shows consignment and box totals, refreshed through the TotalCon extension after each
        /// row change.
        /// </summary>
        private Label labelTotal;
        /// <summary>
        /// Busy indicator, shown while a confirm is in progress and hidden on every exit of that
        /// work.
        /// </summary>
        private PictureBox pictureBoxProgress;
        /// <summary>
        /// Passed to CreateShipment when a scanned consignment is not yet known locally.
        /// </summary>
        private CheckBox chkPrintLabel;
        SoundHelper sound = new SoundHelper();
        /// <summary>
        /// True from the start of a confirm until it finishes, so a repeated click on the confirm
        /// button is turned away with TotalConNotCorrect.
        /// </summary>
        private bool flag_state_save = false;
        /// <summary>
        /// Container for designer components; disposed in Dispose when not null.
        /// </summary>
        private IContainer components = null;

        public frmOrder()
        {
            // Controls must exist before the grid is configured and the barcode box is focused.
            InitializeComponent();
            txtScanBarcode.SelectAll();
            txtScanBarcode.Focus();
            // Builds the grid columns after InitializeComponent has created dgvConsignment.
            ConfigGridView();
            pictureBoxProgress.Visible = false;
            flag_state_save = false;
        }
        /// <summary>
        /// Sets up the grid as read-only, full-row, fixed-size, with headers in the active
        /// language; it is also called after each Rows.Clear to reset the layout.
        /// </summary>
        private void ConfigGridView()
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");
            dgvConsignment.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvConsignment.AllowUserToResizeRows = false;
            dgvConsignment.AllowUserToResizeColumns = false;
            dgvConsignment.ReadOnly = true;
            dgvConsignment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Setting ColumnCount to 3 drops any columns past the third, so a repeat call removes
            // the old Delete button column before adding a new one and the grid never ends up with
            // two.
            dgvConsignment.ColumnCount = 3;


            // L_En and L_Th are tested separately; each adds its own Delete column, so the button
            // column exists only when at least one of them is set.
            if (clsGlobals.L_En)
            {
                dgvConsignment.Columns[0].Name = "No.";
                dgvConsignment.Columns[0].HeaderText = "No.";
                dgvConsignment.Columns[0].Width = 58;
                dgvConsignment.Columns[1].Name = "Con Number";
                dgvConsignment.Columns[1].HeaderText = "Order No.";
                dgvConsignment.Columns[1].Width = 190;
                dgvConsignment.Columns[2].Name = "Boxes";
                dgvConsignment.Columns[2].HeaderText = "Boxes";
                dgvConsignment.Columns[2].Width = 90;

                // UseColumnTextForButtonValue makes every row show the column Text on its button
                // instead of a cell value.
                DataGridViewButtonColumn colBtn = new DataGridViewButtonColumn();
                colBtn.HeaderText = "Delete";
                colBtn.Text = "Delete";
                colBtn.Name = "Delete";
                colBtn.Width = 60;
                colBtn.UseColumnTextForButtonValue = true;

                dgvConsignment.Columns.Add(colBtn);
            }
            if (clsGlobals.L_Th)
            {
                dgvConsignment.Columns[0].Name = "No.";
                dgvConsignment.Columns[0].HeaderText = "จำนวน";
                dgvConsignment.Columns[0].Width = 58;
                dgvConsignment.Columns[1].Name = "Con Number";
                dgvConsignment.Columns[1].HeaderText = "รายการ";
                dgvConsignment.Columns[1].Width = 190;
                dgvConsignment.Columns[2].Name = "Boxes";
                dgvConsignment.Columns[2].HeaderText = "กล่อง";
                dgvConsignment.Columns[2].Width = 90;

                DataGridViewButtonColumn colBtn = new DataGridViewButtonColumn();
                colBtn.HeaderText = "ลบ";
                colBtn.Text = "Delete";
                colBtn.Name = "Delete";
                colBtn.Width = 60;
                colBtn.UseColumnTextForButtonValue = true;

                dgvConsignment.Columns.Add(colBtn);
            }

            // Header and cell fonts are given in pixels, so their size does not follow the form's
            // DPI scaling.
            dgvConsignment.ColumnHeadersDefaultCellStyle.Font = new Font("Calibri", 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvConsignment.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvConsignment.DefaultCellStyle.Font = new Font("Calibri", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Close and Dispose act on the global instance, then the main menu is opened in the shared
        /// main panel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");
            GlobalsForm.vfrmOrder.Close();
            GlobalsForm.vfrmOrder.Dispose();
            GlobalsForm.frmMainMenuOpen(frmMain.panelMain);
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Makes the form borderless and fills its host panel, then replaces the Thai texts set by
        /// InitializeComponent with the language in use.
        /// </summary>
        private void frmOrder_Load(object sender, EventArgs e)
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");
            FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            WindowState = FormWindowState.Maximized;
            Activate();
            // The texts set here are the starting state; labelTotal is later rewritten by the
            // TotalCon extension.
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Total Orders:";
                labelBarcode.Text = "Barcode:";
                labelEmp.Text = "Staff Reminder";
                labelStep1.Text = "Step 1:  2 receipt will print out. One should be\r\n   given to merchant and another one\r\n   should be kept with staff.";
                labelStep2.Text = "Step 2:  Please inform the merchant to keep the receipt until\r\n the shipment is delivered.";
                labelTotal.Text = "Total Cons:0 Total Boxes:0";
                btnConfirm.Text = "Confirm && Print Receipt";
            }
            if (clsGlobals.L_Th)
            {
                labelHead.Text = "จำนวนรายการ:";
                labelBarcode.Text = "บาร์โค้ด:";
                labelEmp.Text = "สำหรับพนักงาน";
                labelStep1.Text = "ขั้นที่ 1:  นำต้นฉบับใบนำฝากสินค้า \r\n มอบให้ผู้ประกอบการ 1 ใบและสำเนาใบนำฝากฯ \r\nให้พนักงานเก็บไว้เพื่อตรวจสอบ";
                labelStep2.Text = @"ขั้นที่ 2:  กรุณาแจ้งผู้ประกอบการให้เก็บใบนำฝากสินค้าจนกว่าสินค้าจะถูกนำส่งสำเร็จ";
                labelTotal.Text = "จำนวนรายการ:0 จำนวนกล่อง:0";
                btnConfirm.Text = "ยืนยันและพิมพ์ใบนำฝาก";
            }
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Handles a completed scan. The path depends on the JalratroGo feature: without it,
        /// consignments are looked up and created locally and added through ShipmenToOrder; with
        /// it, each scan is checked against the remote consignment lookup and added directly.
        /// </summary>
        private void txtScanBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                // Only Enter acts, so characters typed or scanned before it just build up in the
                // box.
                if (e.KeyChar == '\r')
                {
                    // The cleaned text is written back so later reads of txtScanBarcode.Text, such
                    // as the log in the catch, see the same value.
                    txtScanBarcode.Text = txtScanBarcode.Text.RemoveSingleQuote();

                    var consignmentNo = string.Empty;
                    var packageNo = "1";
                    var totPkg = "1";
                    // Splits on spaces with empty entries dropped; for example "ABC123 2 3" gives
                    // consignment ABC123, package 2, total 3.
                    var textSplit = txtScanBarcode.Text.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    // With fewer than three tokens only the first is used and package and total
                    // stay at "1"; so "ABC123 2" is read as ABC123, package 1 of 1.
                    if (textSplit.Length >= 3)
                    {
                        consignmentNo = textSplit[0];
                        packageNo = textSplit[1];
                        totPkg = textSplit[2];
                    }
                    else
                    {
                        // Empty or all-space input leaves textSplit empty, so this index throws
                        // and the catch block clears the box.
                        consignmentNo = textSplit[0];
                    }

                    // Runs before the new scan is added and uses a strict greater-than, so the
                    // count already in the grid is compared against maxConsignmentDrop.
                    if (dgvConsignment.CheckTotalShipment() > MasterData.maxConsignmentDrop)
                    {
                        _logger.Error(string.Format("consignment > {0}", MasterData.maxConsignmentDrop));
                        MessageForm.vMessageOK(OrderEnum.ConsignmentMax.First.Name, OrderEnum.ConsignmentMax.Second.Name, OrderEnum.ConsignmentMax.Third.Name, OrderEnum.ConsignmentMax.Head.Name);
                        return;
                    }

                    // Path marked EDI: the consignment is read from the local database and created
                    // there first when it is missing.
                    if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo)) // EDI
                    {
                        #region CheckGrabShipment
                        using (clsDatabase db = new clsDatabase())
                        {
                            var warehouseId = string.Empty;
                            var objectId = string.Empty;
                            var zoneId = string.Empty;

                            // getDropOffDetail returns the row and fills warehouseId, objectId and
                            // zoneId through ref; warehouseId is tested below.
                            var dropOff = db.getDropOffDetail(consignmentNo, ref warehouseId, ref objectId, ref zoneId);
                            if (dropOff != null)
                            {
                                // For this payer the user is offered the separate order form for
                                // that payer; declining falls through to the normal checks below.
                                if (dropOff.payerid == MasterData.payerIdGrab)
                                {
                                    // The row count of this table is passed to the other form as
                                    // the count after the pipe.
                                    var dt = db.GetShipmentDetailGrab(dropOff.refNo);
                                    frmPopupSOK formPopupSok = new frmPopupSOK(OrderEnum.CheckGrab.First.Name, OrderEnum.CheckGrab.Second.Name, OrderEnum.CheckGrab.Third.Name);
                                    formPopupSok.ShowDialog();
                                    if (formPopupSok.DialogResult == DialogResult.OK)
                                    {
                                        GlobalsForm.vfrmOrder.Close();
                                        GlobalsForm.vfrmOrder.Dispose();
                                        // The argument has the form "payerId-refNo|count"; this
                                        // form is closed first, so nothing after this runs against
                                        // it.
                                        GlobalsForm.frmOrderGrabOpen(frmMain.panelMain, $"{MasterData.payerIdGrab}-{dropOff.refNo}|{dt.Rows.Count}");
                                        return;
                                    }
                                }
                            }

                            // A missing row, or a warehouseId equal to the Thai label-not-found
                            // text, means the consignment must be created first.
                            if (dropOff == null || warehouseId == "ไม่พบข้อมูล Label")
                            {
                                var printLabel = chkPrintLabel.Checked;
                                // On success the detail is read again so that QTY reflects the
                                // newly created shipment.
                                if (DropOffExtension.CreateShipment(consignmentNo, printLabel, "ORDER", out var result))
                                {
                                    dropOff = db.getDropOffDetail(consignmentNo, ref warehouseId, ref objectId, ref zoneId);
                                    // Adds every package of the new shipment; for QTY 3 it calls
                                    // ShipmenToOrder with (con,"1","3"), (con,"2","3") and
                                    // (con,"3","3"), and each call still runs its own checks.
                                    for (int po = 0; po < dropOff.QTY; po++)
                                    {
                                        ShipmenToOrder(dropOff.ConsignmentNo, (po + 1).ToString(), dropOff.QTY.ToString());
                                    }
                                }
                                else
                                {
                                    // A result equal to MasterData.JalratroFriends, compared
                                    // case-insensitively, ends the scan with the text left in the
                                    // box. Other failures also add nothing.
                                    if (result.ToUpper() == MasterData.JalratroFriends.ToUpper())
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Known consignments are added as scanned, using the package and
                                // total from the barcode.
                                ShipmenToOrder(consignmentNo, packageNo, totPkg);
                            }
                        }
                        #endregion
                    }
                    else // GO
                    {
                        // A package already in the grid ends the scan with nothing added and the
                        // text left in the box.
                        if (dgvConsignment.CheckTotalBoxesPackageNumber(consignmentNo, packageNo))
                        {
                            return;
                        }
                        // Remote lookup; a null result or one without a status adds nothing and
                        // leaves the box as it is.
                        var resGetConsignment = consignmentNo.GetConsignment();
                        if (resGetConsignment != null && resGetConsignment.status != null)
                        {
                            // Status 403 leads to saving the shipment remotely; the package is not
                            // added here, and the user is asked to scan it again.
                            if (resGetConsignment.status.statusCode == "403")
                            {
                                // After a failed save, a result matching JalratroFriends
                                // (case-insensitive) keeps the text in the box; any other outcome
                                // clears it.
                                if (SaveShipmentExtension.SaveShipment(consignmentNo, true, out string result))
                                {
                                    MessageForm.vMessageOK(OrderEnum.ScanLicensePlateAgain.First.Name, OrderEnum.ScanLicensePlateAgain.Second.Name, OrderEnum.ScanLicensePlateAgain.Third.Name, OrderEnum.ScanLicensePlateAgain.Head.Name);
                                }
                                else
                                {
                                    if (result.ToUpper() == MasterData.JalratroFriends.ToUpper())
                                    {
                                        return;
                                    }
                                }
                                txtScanBarcode.ClearAndFocus();
                            }
                            else if (resGetConsignment.status.statusCode == "200" || resGetConsignment.status.statusCode == "201")
                            {
                                // A consignment that already has a receipt number is rejected with
                                // that number and its drop-off location.
                                if (!string.IsNullOrWhiteSpace(resGetConsignment.shipmentDropOff.ReceivedNo))
                                {
                                    sound.Sound_SIP_Error2();
                                    MessageForm.vMessageOK(string.Format(OrderEnum.HaveReceived.First.Name, consignmentNo), string.Format(OrderEnum.HaveReceived.Second.Name, resGetConsignment.shipmentDropOff.ReceivedNo), string.Format(OrderEnum.HaveReceived.Third.Name, resGetConsignment.shipmentDropOff.DropOffLoacation), OrderEnum.HaveReceived.Head.Name);
                                    txtScanBarcode.ClearAndFocus();
                                    return;
                                }

                                // The remote total must equal the scanned total as text; a
                                // one-token scan implies "1", so it fails for any multi-box
                                // consignment.
                                if (resGetConsignment.shipmentDropOff.TotPkg.ToString() != totPkg)
                                {
                                    sound.Sound_SIP_Error2();
                                    // Only the Thai setting logs and shows a message; in English
                                    // the user gets just the error sound and a cleared box.
                                    if (clsGlobals.L_Th)
                                    {
                                        _logger.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Scan Label: ข้อมูล totalBox ไม่ถูกต้อง Label no." + consignmentNo + ", " + totPkg);
                                        MessageForm.vMessageOK(OrderEnum.TotalBoxError.First.Name, OrderEnum.TotalBoxError.Second.Name, string.Format(OrderEnum.TotalBoxError.Third.Name, consignmentNo, totPkg), OrderEnum.TotalBoxError.Head.Name);
                                    }

                                    txtScanBarcode.ClearAndFocus();
                                    return;
                                }

                                // For this payer a successful booking lookup offers the separate
                                // order form; every other outcome of this branch adds nothing and
                                // leaves the box unchanged.
                                if (resGetConsignment.shipmentDropOff.PayerId == MasterData.payerIdGrab)
                                {
                                    var resBookingModel = resGetConsignment.shipmentDropOff.RefNo.BookingDetail();

                                    if (resBookingModel != null)
                                    {
                                        // The popup is shown only when the booking reply has no
                                        // error flag and code "200".
                                        if (!resBookingModel.error && resBookingModel.code == "200")
                                        {
                                            frmPopupSOK frmPopupSok = new frmPopupSOK(OrderEnum.PopUpGrab.First.Name, OrderEnum.PopUpGrab.Second.Name, OrderEnum.PopUpGrab.Third.Name);
                                            frmPopupSok.ShowDialog();
                                            // The count sent to the other form is the number of
                                            // entries in the booking result.
                                            if (frmPopupSok.DialogResult == DialogResult.OK)
                                            {
                                                GlobalsForm.vfrmOrder.Close();
                                                GlobalsForm.vfrmOrder.Dispose();
                                                GlobalsForm.frmOrderGrabOpen(frmMain.panelMain, $"{MasterData.payerIdGrab}-{resGetConsignment.shipmentDropOff.RefNo}|{resBookingModel.result.Count()}");
                                                return;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Non-payer consignments are added directly here, without
                                    // ShipmenToOrder's checks; the row number is the current row
                                    // count plus one.
                                    dgvConsignment.Rows.Add(
                                            dgvConsignment.RowCount + 1,        //No.
                                            consignmentNo,
                                            packageNo
                                        );
                                    dgvConsignment.Refresh();
                                    // Totals are recomputed from the grid after each add.
                                    labelTotal.TotalCon(dgvConsignment.CheckTotalShipment(), dgvConsignment.RowCount);
                                    txtScanBarcode.ClearAndFocus();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the scan is logged with the raw barcode and the box is cleared,
                // so the next scan starts clean.
                _logger.Fatal(ex, "Error: Scan Con, Barcode " + txtScanBarcode.Text);
                txtScanBarcode.Text = "";
                txtScanBarcode.SelectAll();
                txtScanBarcode.Focus();
                _logger.Fatal(ex, System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|End");
            }
        }


        /// <summary>
        /// Checks one package and adds it as a grid row. It checks, in order: package not above
        /// total, CheckConDropAlready, package at least 1, not already in the grid, a local row
        /// found, and checkTotalCon; only then are the row's status columns read.
        /// </summary>
        private void ShipmenToOrder(string consignmentNo, string packageNo, string totalPackage)
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");

            var con = consignmentNo;
            var pkg = packageNo;
            var totPkg = totalPackage;        //จำนวนกล่อง
            // Int32.Parse throws on non-numeric parts; the exception goes up to the caller's
            // catch, which clears the box.
            if (Int32.Parse(pkg) <= Int32.Parse(totPkg))
            {
                // When this check fails the box is only cleared, with no message.
                if (DropOffExtension.CheckConDropAlready(con))
                {
                    // A package of 0 or less, such as "0 3", is rejected here even though it
                    // passes the package-not-above-total check.
                    if (pkg.StringToInt32() >= 1)
                    {
                        // The same consignment and package already in the grid stops the add.
                        if (dgvConsignment.CheckTotalBoxesPackageNumber(con, pkg))
                        {
                            txtScanBarcode.ClearAndFocus();
                            return;
                        }
                        using (clsDatabase db = new clsDatabase())
                        {
                            // The returned table is logged as indented JSON before it is checked.
                            DataTable sql = db.CheckConsignmentCancel(con);
                            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(sql, Formatting.Indented));
                            // No rows means the consignment is not found locally;
                            // ScanLabelNotFound reports it.
                            if (sql.Rows.Count > 0)
                            {
                                // Compares the scanned total against the stored total for the
                                // consignment.
                                if (db.checkTotalCon(con, totPkg))
                                {
                                    // Only the first row of the table is read.
                                    var SD = sql.GetDataRow(0, "SD");
                                    var DD = sql.GetDataRow(0, "DD");
                                    var received_ref = sql.GetDataRow(0, "received_ref");
                                    var canceled = sql.GetDataRow(0, "canceled").StringToInt16();
                                    var canceled_shipment = sql.GetDataRow(0, "canceled_shipment").StringToBoolean();

                                    // The package is treated as a duplicate when SD and DD both
                                    // equal the upper-cased consignment, it is not canceled, and
                                    // received_ref is empty; any other combination lets the
                                    // package be added.
                                    if (SD == con.ToUpper() && DD == con.ToUpper() && canceled == 0 && received_ref == "")
                                    {
                                        // Reporting a duplicate adds no row.
                                        txtScanBarcode.ScanLabelDuplicate(con);
                                    }
                                    else
                                    {
                                        // The success sound plays before the row is added.
                                        sound.Sound_SIP_Success();
                                        dgvConsignment.Rows.Add(
                                                dgvConsignment.RowCount + 1,        //No.
                                                con,
                                                pkg
                                            );
                                        dgvConsignment.Refresh();
                                        labelTotal.TotalCon(dgvConsignment.CheckTotalShipment(), dgvConsignment.RowCount);
                                        txtScanBarcode.ClearAndFocus();
                                    }
                                }
                                else
                                {
                                    // As in the scan handler, the total-box message appears only
                                    // in Thai mode, while the box is cleared in both languages.
                                    if (clsGlobals.L_Th)
                                    {
                                        _logger.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Scan Label: ข้อมูล totalBox ไม่ถูกต้อง Label no." + con + ", " + totPkg);
                                        MessageForm.vMessageOK(OrderEnum.TotalBoxError.First.Name, OrderEnum.TotalBoxError.Second.Name, string.Format(OrderEnum.TotalBoxError.Third.Name, consignmentNo, totPkg), OrderEnum.TotalBoxError.Head.Name);
                                    }
                                    txtScanBarcode.ClearAndFocus();
                                }
                            }
                            else
                            {
                                txtScanBarcode.ScanLabelNotFound(con);
                            }
                        }
                    }
                    else
                    {
                        _logger.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Scan Label: ข้อมูลไม่ถูกต้อง " + con + " เลข package ต้องมากกว่า 0");
                        MessageForm.vMessageOK(OrderEnum.PackageError.First.Name, string.Format(OrderEnum.PackageError.Second.Name,con), OrderEnum.PackageError.Third.Name, OrderEnum.PackageError.Head.Name);
                        txtScanBarcode.ClearAndFocus();
                    }
                }
                else
                {
                    // CheckConDropAlready returning false only clears the box, with no message.
                    txtScanBarcode.ClearAndFocus();
                }
            }
            else
            {
                // A package number above the total, for example 4 of 3, is logged and shown, but
                // the box is not cleared.
                _logger.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "|กล่องที่สแกนไม่ถูกต้อง: ตรวจสอบ Label ที่สแกน กล่องที่ " + pkg + ", จำนวนกล่องทั้งหมด " + totPkg);
                MessageForm.vMessageOK(OrderEnum.PackageNotEqual.First.Name, string.Format(OrderEnum.PackageNotEqual.Second.Name, pkg), string.Format(OrderEnum.PackageNotEqual.Third.Name, totPkg), OrderEnum.PackageNotEqual.Head.Name);
            }
        }
        /// <summary>
        /// Handles clicks on the Delete button column. A row can be removed only if its package
        /// number is the highest of its consignment, so packages come off from the top down.
        /// </summary>
        private void dgvConsignment_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                string con = "";
                int pkg1 = 1;
                string con2 = "";
                int pkg2 = 1;
                // Index 3 is the button column added by ConfigGridView; clicks on other cells are
                // ignored.
                if (e.ColumnIndex == 3)
                {
                    // short.Parse on the package cell; a bad value throws and the catch shows the
                    // exception text.
                    pkg1 = short.Parse(dgvConsignment.Rows[e.RowIndex].Cells[2].Value.ToString());
                    con = dgvConsignment.Rows[e.RowIndex].Cells[1].Value.ToString();
                    int totalRow = dgvConsignment.RowCount;
                    bool flagDelete = false;
                    // With rows A/1, A/2, A/3, clicking A/2 meets A/3, 2 >= 3 fails, and the loop
                    // stops with flagDelete false; clicking A/3 passes every row of A, so it can
                    // be deleted.
                    for (int i = 0; i < totalRow; i++)
                    {
                        con2 = dgvConsignment.Rows[i].Cells[1].Value.ToString();
                        pkg2 = short.Parse(dgvConsignment.Rows[i].Cells[2].Value.ToString());
                        if (con == con2)
                        {
                            // The clicked row compares against itself too, so a consignment with
                            // one row is always deletable.
                            if (pkg1 >= pkg2)
                            {
                                flagDelete = true;
                            }
                            else
                            {
                                flagDelete = false;
                                break;
                            }
                        }
                    }
                    // Deletion needs a Yes from the confirmation dialog; a refused delete goes to
                    // DeleteError.
                    if (flagDelete)
                    {
                        #region Check DeleteRow
                        string vMessage = "";
                        string vMessageTitle = "";
                        string vMessageID = "";

                        if (clsGlobals.L_En)
                        {
                            vMessage = "Confirm delete!";
                            vMessageTitle = "Do you want delete";
                            vMessageID = "package on Label?";
                        }
                        if (clsGlobals.L_Th)
                        {
                            vMessage = "ยืนยันลบข้อมูล!";
                            vMessageTitle = "คุณต้องการ ลบข้อมูล";
                            vMessageID = "Package ของ Label";
                        }
                        _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Delete Package: " + vMessage + " " + vMessageTitle + " " + vMessageID);
                        // Only DialogResult.Yes removes the row; any other answer leaves the grid
                        // unchanged.
                        DialogResult dialogResult = MessageForm.vMessageOK_Cancel(vMessage, vMessageTitle, vMessageID, "Delete Package");
                        if (dialogResult == DialogResult.Yes)
                        {
                            // The row is removed by the clicked index, which still points to the
                            // same row because the loop above changes nothing.
                            dgvConsignment.Rows.Remove(dgvConsignment.Rows[e.RowIndex]);
                            dgvConsignment.Refresh();
                            txtScanBarcode.SelectAll();
                            txtScanBarcode.Focus();

                            #region Order No.
                            // Renumbers column 0 so the numbers stay 1..N after the removal.
                            for (int x = 0; x < dgvConsignment.RowCount; x++)
                            {
                                dgvConsignment.Rows[x].Cells[0].Value = x + 1;
                            }
                            #endregion

                            int total = dgvConsignment.CheckTotalShipment();
                            labelTotal.TotalCon(total, dgvConsignment.RowCount);
                        }
                        #endregion
                    }
                    else
                    {
                        // Reports that a higher package of this consignment must be deleted first.
                        ScanLabelExtension.DeleteError(con);
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors refocus the box and show the full exception text in a dialog.
                txtScanBarcode.SelectAll();
                txtScanBarcode.Focus();
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|End");
                // MessageForm receives the exception text and empty second and third lines.
                MessageForm.vMessageOK(ex.ToString(), "", "", "Save SIP");
            }
        }
        /// <summary>
        /// Saves the grid as one receipt: a head row first, then each distinct consignment's
        /// details and packages. Stops at the first failure and cancels the head. On full success
        /// it flags the head, checks the received update, prints, sets the export flag and clears
        /// the grid.
        /// </summary>
        private void ScanBarcode()
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");
            // Declared outside the try so the catch can cancel a head that was already saved.
            var receivedNo = "";
            try
            {
                UserModel user;
                using (clsDatabase db = new clsDatabase())
                {
                    // The user read here supplies the UserID and UserName of the head.
                    user = db.getUser();

                    // An empty branchId stops the save before any head is written.
                    if (MasterData.sProfile.branchId != "")
                    {
                        DropoffShipmentHead dropOffShipmentHead = new DropoffShipmentHead();
                        dropOffShipmentHead.BranchID = MasterData.sProfile.branchId;
                        dropOffShipmentHead.BranchName = MasterData.sProfile.branchName;
                        dropOffShipmentHead.Address1 = MasterData.sProfile.address1;
                        dropOffShipmentHead.Address2 = MasterData.sProfile.address2;
                        dropOffShipmentHead.CompanyName = MasterData.sProfile.companyName;
                        dropOffShipmentHead.is_bsd = 0;
                        dropOffShipmentHead.PostalCode = MasterData.sProfile.postalCode;
                        dropOffShipmentHead.TaxID = MasterData.sProfile.taxID;
                        dropOffShipmentHead.Telephone = MasterData.sProfile.telephone;
                        // Timestamp format "yyyy-MM-dd HH:mm:ss:ff" puts a colon before the
                        // hundredths of a second.
                        dropOffShipmentHead.Received_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ff");
                        // Totals are taken from the grid at save time.
                        dropOffShipmentHead.TotalBoxes = dgvConsignment.CheckTotalBoxes();
                        dropOffShipmentHead.TotalShipment = dgvConsignment.CheckTotalShipment();
                        dropOffShipmentHead.UserID = user.UserID;
                        dropOffShipmentHead.UserName = user.UserName;
                        dropOffShipmentHead.canceled_con = 0;
                        dropOffShipmentHead.received_ref = string.Empty;
                        // An empty return means the head was not saved; the else branch reports
                        // it.
                        receivedNo = db.saveDropOffHead(dropOffShipmentHead);

                        var barcode = txtScanBarcode.Text;
                        var actionResult = "";
                        var description = "";
                        var genBarcode = "";
                        var warehouseId = "";
                        var objectId = "";
                        var zoneId = "";
                        var result = "";
                        var con = "";
                        var txtSO_No = "";
                        var packageWarehouseId = "";
                        var printAction = "";
                        var printDescription = "";

                        var stateSavePrint = false;
                        // Everything inside runs only after the head has a receipt number.
                        if (receivedNo != "")
                        {
                            // Groups rows by consignment (column 1), skipping empty cells, so each
                            // consignment is saved once; rows A/1, A/2, B/1 give [A, B].
                            List<ConsignmentKey<object>> res = (from row in dgvConsignment.Rows.Cast<DataGridViewRow>().Where(row => row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0)
                                                   group row by row.Cells[1].Value into grp
                                                   select new ConsignmentKey<object>(grp.Key)).ToList();
                            int total = res.Count;
                            for (int i = 0; i < total; i++)
                            {
                                // barcode is reused as the current consignment number, replacing
                                // the text read from the box above.
                                var conNo = res[i].con.ToString();
                                barcode = conNo;
                                DropOffDetail dropOff = db.getDropOffDetail(barcode, ref warehouseId, ref objectId, ref zoneId);
                                if (dropOff != null)
                                {
                                    // Detail save fills actionResult, description and txtSO_No
                                    // through ref; they are used for the error report.
                                    if (db.saveDropOffDetail(receivedNo, barcode, dropOff, ref actionResult, ref description, ref txtSO_No))
                                    {
                                        _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Save Complete: " + actionResult);
                                        // The package count for the save comes from
                                        // checkTotalPackageForSave on the consignment number, not
                                        // from the grid rows.
                                        int totalPackage = barcode.checkTotalPackageForSave();
                                        // A failed package save sets stateSavePrint false, and the
                                        // loop below stops.
                                        if (db.SavePackageDropoff_SIP(MasterData.sProfile.branchId, receivedNo, barcode, totalPackage, ref result, ref genBarcode, ref packageWarehouseId))
                                        {
                                            stateSavePrint = true;
                                            ScanLabelExtension.ScanLabelPackageComplete(barcode, receivedNo);
                                        }
                                        else
                                        {
                                            stateSavePrint = false;
                                            ScanLabelExtension.ScanLabelSavePackageError(barcode, receivedNo, result, genBarcode, packageWarehouseId);
                                        }
                                    }
                                    else
                                    {
                                        stateSavePrint = false;
                                        // A failed detail save also clears and rebuilds the grid,
                                        // so all scans must be redone.
                                        ScanLabelExtension.ScanLabelSaveDropOffDetailError(barcode, actionResult, description, txtSO_No);
                                        txtScanBarcode.ClearAndFocus();
                                        dgvConsignment.Rows.Clear();
                                        ConfigGridView();
                                        dgvConsignment.Refresh();
                                    }
                                }
                                else
                                {
                                    stateSavePrint = false;
                                    // A consignment missing locally reports its warehouse, object
                                    // and zone values and ends the loop.
                                    ScanLabelExtension.ScanLabelConsignmentNotFound(barcode, warehouseId, objectId, zoneId);
                                    txtScanBarcode.ClearAndFocus();

                                }

                                // Stops at the first failure; when res is empty the loop never
                                // runs, stateSavePrint stays false, and the head is cancelled.
                                if (!stateSavePrint)
                                {
                                    break;
                                }
                            }
                            // Everything below runs only when every consignment was saved. Receipt
                            // printing comes before SaveEXP004ExportFlag, and receivedNo is cleared
                            // only after both.
                            if (stateSavePrint)
                            {
                                #region UpdateFlagBsd
                                // Runs only when every consignment was saved.
                                db.UpdateFlagBsd(receivedNo);
                                #endregion

                                // A failed check is reported only in Thai mode; in both languages
                                // the steps continue and the receipt still prints.
                                if (!DropOffExtension.CheckUpdateReceived(receivedNo))
                                {
                                    if (clsGlobals.L_Th)
                                    {
                                        ScanLabelExtension.ScanLabelUpdateReceiveError(receivedNo);
                                    }
                                }

                                #region Print Button
                                txtScanBarcode.ClearAndFocus();
                                sound.Sound_SIP_Success();

                                // Printing reports its outcome through printAction,
                                // printDescription and con; a non-empty printAction is shown to
                                // the user.
                                receivedNo.PrintDropoffReceipt(MasterData.sProfile.branchId, "Received", ref printAction, ref printDescription, ref con, true);

                                db.SaveEXP004ExportFlag("ReceiptDropoffInfo", receivedNo);
                                // Once receivedNo is cleared, a later throw no longer cancels the
                                // head in the catch, while a throw during printing or the export
                                // flag still does.
                                receivedNo = "";

                                // The progress indicator is hidden here and again after this
                                // block, whatever printing reported.
                                if (printAction != "")
                                {
                                    _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Print Receive: " + printAction + " " + printDescription + " " + con);
                                    MessageForm.vMessageOK(printAction, printDescription, con, "Print Receive");
                                    pictureBoxProgress.Visible = false;
                                }
                                #endregion

                                // Rows.Clear followed by ConfigGridView resets the grid to its
                                // starting state.
                                dgvConsignment.Rows.Clear();
                                ConfigGridView();
                                dgvConsignment.Refresh();
                                flag_state_save = false;
                            }
                            else
                            {
                                // A partial save cancels the head so no half-filled receipt
                                // remains.
                                db.setCancelReceivedHead(receivedNo);
                                txtScanBarcode.ScanLabelSaveReceiveError(receivedNo);
                            }
                            pictureBoxProgress.Visible = false;
                        }
                        else
                        {
                            // A head that could not be saved is reported with the empty receipt
                            // number.
                            txtScanBarcode.ScanLabelSaveReceiveHeaderError(receivedNo);
                            pictureBoxProgress.Visible = false;
                            flag_state_save = false;
                        }
                    }
                    else
                    {
                        // No branch in the profile: nothing is saved.
                        txtScanBarcode.ScanLabelNotFoundBranch();
                        pictureBoxProgress.Visible = false;
                        flag_state_save = false;
                    }
                }
            }
            catch (Exception ex)
            {
                pictureBoxProgress.Visible = false;
                _logger.Fatal(ex, "Error: Scan Con");
                _logger.Fatal(ex, System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                // A throw after the head was saved cancels it and tells staff, as a failed save
                // does.
                if (receivedNo != "")
                {
                    // A new connection is opened, since the one from the using block above has
                    // already been disposed.
                    using (clsDatabase db = new clsDatabase())
                    {
                        db.setCancelReceivedHead(receivedNo);
                    }
                    txtScanBarcode.ScanLabelSaveReceiveError(receivedNo);
                }
                _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|End");
            }
        }

        /// <summary>
        /// Confirms the scanned list. An empty grid only shows PrintReceivedCountZero. Otherwise
        /// the popup must return OK before anything is saved.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                // RowCount counts data rows only, because AllowUserToAddRows is false.
                if (dgvConsignment.RowCount > 0)
                {
                    // flag_state_save blocks a second save from starting while the popup or a save
                    // is still running. It is set before the popup and cleared at the end of this
                    // branch, or before an early return.
                    if (!flag_state_save)
                    {
                        flag_state_save = true;
                        pictureBoxProgress.Visible = true;
                        // The popup is modal; the progress indicator was made visible just before
                        // it.
                        using (frmDropOffPopUp frm = new frmDropOffPopUp())
                        {
                            frm.ShowDialog();
                            // Results other than OK or Cancel leave the progress indicator
                            // showing.
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                #region CheckFeatureActive
                                // The save path follows the same JalratroGo feature test as the
                                // scan handler.
                                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                                {
                                    // CheckScan decides whether the grid may be saved; a false
                                    // result only shows TotalConNotCorrect.
                                    if (dgvConsignment.CheckScan())
                                    {
                                        // ScanBarcode reports its own errors, and this form is
                                        // closed afterwards whatever the outcome.
                                        ScanBarcode();
                                        // After closing, OpenForm picks the form to show next.
                                        GlobalsForm.vfrmOrder.Close();
                                        GlobalsForm.vfrmOrder.Dispose();
                                        using (OpenForm openForm = new OpenForm())
                                        {
                                            openForm.OpenActiveForm();
                                        }
                                    }
                                    else
                                    {
                                        // Leaves the grid as it is so the scans can be corrected.
                                        labelTotal.TotalConNotCorrect();
                                        pictureBoxProgress.Visible = false;
                                    }
                                }
                                else
                                {
                                    var conList = new List<string>();
                                    // CheckBoxByConsignment fills conList from the grid; a failed
                                    // check plays the error sound and ends the confirm with the
                                    // flag reset.
                                    if (!Extension.Serverless.CheckBoxByConsignmentExtension.CheckBoxByConsignment(dgvConsignment, ref conList)) { sound.Sound_SIP_Error2(); pictureBoxProgress.Visible = false; flag_state_save = false; return; }
                                    // A null reply, a missing status, or a status code other than
                                    // "200" counts as failure.
                                    var resSaveReceived = SaveReceivedExtension.SaveReceived(conList);

                                    if (resSaveReceived != null && resSaveReceived.status != null && resSaveReceived.status.statusCode == "200")
                                    {
                                        string action = "";
                                        string description = "";
                                        string con = "";
                                        // Prints from the saved reply with the "All" option; the
                                        // action, description and con outputs are not shown here.
                                        resSaveReceived.PrintDropoffReceipt("All", ref action, ref description, ref con, true);
                                        txtScanBarcode.ClearAndFocus();
                                        sound.Sound_SIP_Success();
                                        dgvConsignment.Rows.Clear();
                                        ConfigGridView();
                                        dgvConsignment.Refresh();
                                        flag_state_save = false;
                                    }
                                    else
                                    {
                                        labelTotal.SaveReceivedError();
                                        pictureBoxProgress.Visible = false;
                                        flag_state_save = false;
                                        return;
                                    }
                                    // Only reached after a successful save; this path goes to the
                                    // home form rather than OpenForm.
                                    GlobalsForm.vfrmOrder.Close();
                                    GlobalsForm.vfrmOrder.Dispose();
                                    GlobalsForm.frmHomeOpen(frmMain.panelMain);

                                }
                                #endregion
                            }
                            else if (frm.DialogResult == DialogResult.Cancel)
                            {
                                // Cancel hides the indicator, and the flag is reset just below.
                                pictureBoxProgress.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Reached when a confirm is already running; the second request only shows
                        // the message.
                        labelTotal.TotalConNotCorrect();
                        pictureBoxProgress.Visible = false;
                    }
                    // Resets the flag on every path that reaches here, including Cancel and a
                    // failed CheckScan.
                    flag_state_save = false;
                }
                else
                {
                    // An empty grid shows the zero-count message and returns focus to the box.
                    labelTotal.PrintReceivedCountZero();
                    txtScanBarcode.SelectAll();
                    txtScanBarcode.Focus();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the indicator hidden; flag_state_save is left as it was.
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + "|End");
                pictureBoxProgress.Visible = false;

            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires Click, KeyPress, CellContentClick and Load to
        /// the handlers above; its Thai texts stay only when frmOrder_Load does not replace them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOrder));
            this.panel1 = new Panel();
            this.btnClose = new Button();
            this.labelHead = new Label();
            this.btnConfirm = new Button();
            this.txtScanBarcode = new TextBox();
            this.dgvConsignment = new DataGridView();
            this.labelBarcode = new Label();
            this.labelStep1 = new Label();
            this.labelStep2 = new Label();
            this.labelEmp = new Label();
            this.labelTotal = new Label();
            this.chkPrintLabel = new CheckBox();
            this.pictureBoxProgress = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvConsignment)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.BackColor = Color.FromArgb(237, 109, 0);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.labelHead);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1350, 70);
            this.panel1.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(237, 109, 0);
            this.btnClose.BackgroundImage = Resources._2_01;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(237, 109, 0);
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.FromArgb(237, 109, 0);
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(237, 109, 0);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(15, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(60, 60);
            this.btnClose.TabIndex = 10;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // labelHead
            // 
            this.labelHead.AutoSize = true;
            this.labelHead.Font = new Font("Calibri", 24.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelHead.ForeColor = Color.Black;
            this.labelHead.Location = new Point(82, 11);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new Size(180, 40);
            this.labelHead.TabIndex = 10;
            this.labelHead.Text = "จำนวนรายการ:";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = AnchorStyles.Top;
            this.btnConfirm.BackColor = Color.Gray;
            this.btnConfirm.Cursor = Cursors.Hand;
            this.btnConfirm.FlatAppearance.BorderColor = Color.FromArgb(237, 109, 0);
            this.btnConfirm.FlatStyle = FlatStyle.Flat;
            this.btnConfirm.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.btnConfirm.ForeColor = SystemColors.ButtonHighlight;
            this.btnConfirm.Location = new Point(59, 511);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(358, 45);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = "ยืนยันและพิมพ์ใบนำฝาก";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // txtScanBarcode
            // 
            this.txtScanBarcode.Anchor = AnchorStyles.Top;
            this.txtScanBarcode.Font = new Font("Microsoft Sans Serif", 28F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txtScanBarcode.Location = new Point(461, 119);
            this.txtScanBarcode.Name = "txtScanBarcode";
            this.txtScanBarcode.Size = new Size(535, 50);
            this.txtScanBarcode.TabIndex = 0;
            this.txtScanBarcode.KeyPress += new KeyPressEventHandler(this.txtScanBarcode_KeyPress);
            // 
            // dgvConsignment
            // 
            this.dgvConsignment.AllowUserToAddRows = false;
            this.dgvConsignment.Anchor = AnchorStyles.Top;
            this.dgvConsignment.BackgroundColor = Color.White;
            this.dgvConsignment.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConsignment.Location = new Point(12, 119);
            this.dgvConsignment.Name = "dgvConsignment";
            this.dgvConsignment.Size = new Size(443, 357);
            this.dgvConsignment.TabIndex = 13;
            this.dgvConsignment.CellContentClick += new DataGridViewCellEventHandler(this.dgvConsignment_CellContentClick);
            // 
            // labelBarcode
            // 
            this.labelBarcode.Anchor = AnchorStyles.Top;
            this.labelBarcode.Font = new Font("Calibri", 15.1F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelBarcode.ForeColor = Color.Black;
            this.labelBarcode.Location = new Point(464, 91);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new Size(82, 26);
            this.labelBarcode.TabIndex = 14;
            this.labelBarcode.Text = "บาร์โค้ด:";
            // 
            // labelStep1
            // 
            this.labelStep1.Anchor = AnchorStyles.Top;
            this.labelStep1.BackColor = Color.White;
            this.labelStep1.Font = new Font("Calibri", 15.1F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStep1.ForeColor = Color.DimGray;
            this.labelStep1.Location = new Point(480, 209);
            this.labelStep1.Name = "labelStep1";
            this.labelStep1.Size = new Size(454, 85);
            this.labelStep1.TabIndex = 15;
            this.labelStep1.Text = "ขั้นที่ 1:  นำต้นฉบับใบนำฝากสินค้า                           \r\nมอบให้ผู้ประกอบการ 1 ใบและสำเนาใบนำฝากฯ     \r\nให้พนักงานเก็บไว้เพื่อตรวจสอบ";
            // 
            // labelStep2
            // 
            this.labelStep2.Anchor = AnchorStyles.Top;
            this.labelStep2.BackColor = Color.White;
            this.labelStep2.Font = new Font("Calibri", 15.1F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStep2.ForeColor = Color.DimGray;
            this.labelStep2.Location = new Point(483, 283);
            this.labelStep2.Name = "labelStep2";
            this.labelStep2.Size = new Size(445, 58);
            this.labelStep2.TabIndex = 16;
            this.labelStep2.Text = "ขั้นที่ 2:  กรุณาแจ้งผู้ประกอบการให้เก็บใบนำฝากสินค้าจนกว่าสินค้าจะถูกนำส่งสำเร็จ";
            // 
            // labelEmp
            // 
            this.labelEmp.Anchor = AnchorStyles.Top;
            this.labelEmp.BackColor = Color.White;
            this.labelEmp.Font = new Font("Calibri", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelEmp.ForeColor = Color.Red;
            this.labelEmp.Location = new Point(494, 177);
            this.labelEmp.Name = "labelEmp";
            this.labelEmp.Size = new Size(206, 32);
            this.labelEmp.TabIndex = 17;
            this.labelEmp.Text = "สำหรับพนักงาน";
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = AnchorStyles.Top;
            this.labelTotal.Font = new Font("Calibri", 21.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.ForeColor = Color.DimGray;
            this.labelTotal.Location = new Point(12, 479);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new Size(443, 29);
            this.labelTotal.TabIndex = 18;
            this.labelTotal.Text = "จำนวนรายการ:0 จำนวนกล่อง:0";
            this.labelTotal.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // chkPrintLabel
            // 
            this.chkPrintLabel.Anchor = AnchorStyles.Top;
            this.chkPrintLabel.AutoSize = true;
            this.chkPrintLabel.Font = new Font("Calibri", 15.1F);
            this.chkPrintLabel.Location = new Point(354, 89);
            this.chkPrintLabel.Name = "chkPrintLabel";
            this.chkPrintLabel.Size = new Size(100, 30);
            this.chkPrintLabel.TabIndex = 25;
            this.chkPrintLabel.Text = "ปริ้นลาเบล";
            this.chkPrintLabel.UseVisualStyleBackColor = true;
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Anchor = AnchorStyles.Top;
            this.pictureBoxProgress.BackColor = Color.White;
            this.pictureBoxProgress.Image = Resources.loading;
            this.pictureBoxProgress.Location = new Point(173, 373);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new Size(100, 100);
            this.pictureBoxProgress.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgress.TabIndex = 24;
            this.pictureBoxProgress.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top;
            this.pictureBox1.Image = Resources.icon_4_01_1;
            this.pictureBox1.Location = new Point(468, 175);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(503, 402);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // frmOrder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(237, 109, 0);
            this.ClientSize = new Size(1008, 730);
            this.Controls.Add(this.chkPrintLabel);
            this.Controls.Add(this.pictureBoxProgress);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.labelEmp);
            this.Controls.Add(this.labelStep2);
            this.Controls.Add(this.labelStep1);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.dgvConsignment);
            this.Controls.Add(this.txtScanBarcode);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOrder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Order";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmOrder_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dgvConsignment)).EndInit();
            ((ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
