/*
 * Lets the user scan a received number, loads that receipt's packages into a grid, and on confirm
 * asks the central service to record the receipt, then resets the screen. The package list comes
 * from the local database, or from remote lookups when the JalratroGo feature is active. The
 * controls hold the shared state: after a successful load, lblReceivedNo keeps the receipt number
 * that btnConfirm_Click reads back, and the scan box stays disabled until ClearScreen runs. Grid
 * columns are created in ConfigGridView at construction, before any scan can add rows by position.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Models.Serverless.Table;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    public partial class frmResendReceivedDetail : Form
    {

        /// <summary>
        /// One logger shared by all instances of the form, named after the declaring type.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// ClearScreen must run after InitializeComponent because it touches the controls.
        /// ConfigGridView must run before any scan because the KeyPress handler adds rows to its
        /// three columns by position.
        /// </summary>
        public frmResendReceivedDetail()
        {
            InitializeComponent();
            ClearScreen();
            ConfigGridView();
        }

        /// <summary>
        /// Shows the form borderless and maximized and puts focus in the scan box, so scanned input
        /// goes there.
        /// </summary>
        private void frmResendReceivedDetail_Load(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            this.WindowState = FormWindowState.Maximized;
            this.Activate();
            txtScanBarcode.SelectAll();
            txtScanBarcode.Focus();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void txtScanBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            // Only Enter (character 13) triggers a lookup. Other keys just log Start and End.
            if (e.KeyChar == 13)
            {
                List<ShipmentToServerDetail> shipments = new List<ShipmentToServerDetail>();
                string receivedNo = string.Empty;
                // Input shorter than 10 characters goes to the error branch. The length check also
                // keeps the two-character Substring below in range.
                if (!string.IsNullOrWhiteSpace(txtScanBarcode.Text) && txtScanBarcode.Text.Length >= 10)
                {
                    // A leading "R=" prefix is stripped. For example, "R=ABC1234567" becomes
                    // "ABC1234567"; any other text is used unchanged.
                    receivedNo = txtScanBarcode.Text.Substring(0, 2) == "R=" ? txtScanBarcode.Text.Substring(2, txtScanBarcode.Text.Length - 2) : txtScanBarcode.Text;
                    if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                    {
                        using (clsDatabase _database = new clsDatabase())
                        {
                            shipments = _database.GetDetailToServerPOS(sProfile.branchId, receivedNo);
                            // Fallback when the receipt has no rows: the first space-separated
                            // token of the raw scan text (for example "CN123" from "CN123 1/2") is
                            // treated as a consignment number. Its received number is looked up
                            // and queried again. receivedNo is replaced by the looked-up value,
                            // which is what lblReceivedNo later shows.
                            if (shipments.Count == 0)
                            {
                                string[] _barcodes = txtScanBarcode.Text.Split(new String[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                string _consignmentNo = _barcodes[0];
                                receivedNo = _database.GetReceivedFromConsignment(_consignmentNo);
                                shipments = _database.GetDetailToServerPOS(sProfile.branchId, receivedNo);
                            }
                        }
                    }
                    else
                    {
                        // Fetches the receipt's head and details remotely, then fetches packages
                        // per consignment. If the response, its status, head or detail list is
                        // null, the scan text is cleared and the handler returns with no message
                        // and without the End log.
                        ResSaveReceivedModel resReceiveds = PrintReceivedDropOffExtension.PrintReceivedDropOff(sProfile.branchId, receivedNo);
                        if (resReceiveds != null && resReceiveds.status != null && resReceiveds.tb_ReceivedDropOffHead != null && resReceiveds.tb_ReceivedDropOffDetail != null)
                        {
                            foreach (var receivedDetail in resReceiveds.tb_ReceivedDropOffDetail)
                            {
                                ResGetConsignment resPackageCons = GetConsignmentExtension.GetConsignment(receivedDetail.consignmentNo, true);
                                // Consignments whose package lookup fails or returns a status
                                // other than 200 or 201 are skipped silently. The remaining
                                // consignments still fill the list.
                                if (resPackageCons != null
                                    && resPackageCons.status != null
                                    && (resPackageCons.status.statusCode == "200" || resPackageCons.status.statusCode == "201"))
                                {
                                    foreach (var packageOntable in resPackageCons.shipmentDropOffPackages)
                                    {
                                        // Missing length, breadth or height become 0 through
                                        // GetValueOrDefault.
                                        shipments.Add(new ShipmentToServerDetail()
                                        {
                                            consignmentNo = packageOntable.ConsignmentNo,
                                            packageNo = packageOntable.PackageNo,
                                            packageType = packageOntable.PackageType,
                                            packageWeight = packageOntable.Weight,
                                            packageLength = packageOntable.Length.GetValueOrDefault(),
                                            packageBreadth = packageOntable.Breadth.GetValueOrDefault(),
                                            packageHeight = packageOntable.Height.GetValueOrDefault(),
                                        });
                                    }
                                }
                            }
                        }
                        else
                        {
                            txtScanBarcode.Text = "";
                            return;
                        }

                    }
                    // Rows get a 1-based running number followed by the consignment and package
                    // numbers, matching the column order set in ConfigGridView.
                    if (shipments.Count > 0)
                    {
                        for (int i = 0; i < shipments.Count; i++)
                        {
                            dgvConsignment.Rows.Add(i + 1, shipments[i].consignmentNo, shipments[i].packageNo);
                            dgvConsignment.Refresh();
                        }

                        lblReceivedNo.Visible = true;
                        lblReceivedNo.Text = receivedNo;
                        // The scan box is disabled because this handler never clears the grid, so
                        // a second scan would append to the existing rows. ClearScreen re-enables
                        // it.
                        txtScanBarcode.Enabled = false;
                        // Items count distinct consignment numbers and boxes count all package
                        // rows. For example, 3 packages across 2 consignments show 2 items and 3
                        // boxes.
                        labelTotal.Text = string.Format("จำนวนรายการ: {0} จำนวนกล่อง: {1}", shipments.Select(s => s.consignmentNo).Distinct().Count(), shipments.Count);
                        btnConfirm.Enabled = true;
                    }
                    else
                    {
                        // The lookup found no packages: the error is logged and shown, and only
                        // the text is cleared, so the user can scan again.
                        _logger.Error(MethodBase.GetCurrentMethod().Name + "|Please check received: ไม่พบหมายเลขใบนำฝาก Received_No " + receivedNo + " หมายเลขใบนำฝาก");
                        MessageForm.vMessageOK("ไม่พบหมายเลขใบนำฝาก", "Received_No[" + receivedNo + "]", "หมายเลขใบนำฝาก", "Please Check Received", "Yes");
                        txtScanBarcode.Text = "";
                    }
                }
                else
                {
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|Please check received: ไม่พบหมายเลขใบนำฝากกรุณาตรวจสอบหมายเลขใบนำฝาก");
                    MessageForm.vMessageOK("ไม่พบหมายเลขใบนำฝาก", "กรุณาตรวจสอบ", "หมายเลขใบนำฝาก", "Please Check Received", "Yes");
                    txtScanBarcode.Text = "";
                }
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Reads the receipt number left in lblReceivedNo by a successful scan. The button is
        /// disabled until then, so an empty label only occurs if that state is bypassed.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            if (!string.IsNullOrWhiteSpace(lblReceivedNo.Text))
            {
                string _receivedNo = lblReceivedNo.Text;
                // A false result from CheckUpdateReceived is reported as a failure to save
                // centrally. True shows the success message.
                if (!DropOffExtension.CheckUpdateReceived(_receivedNo))
                {
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|Can't save received: ไม่สามารถบันทึกที่ส่วนกลางได้ Received_No " + _receivedNo + " กรุณาติดต่อเจ้าหน้าที่");
                    MessageForm.vMessageOK("ไม่สามารถบันทึกที่ส่วนกลางได้", "Received_No[" + _receivedNo + "]", "กรุณาติดต่อเจ้าหน้าที่", "Can't Save Received", "Yes");
                }
                else
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|Save received success: บันทึกสำเร็จ Received_No " + _receivedNo + " บันทึกข้อมูลที่ส่วนกลางสำเร็จ");
                    MessageForm.vMessageOK("บันทึกสำเร็จ", "Received_No[" + _receivedNo + "]", "บันทึกข้อมูลที่ส่วนกลางสำเร็จ", "Save Received Success", "Yes");
                }
            }
            else
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Please check received: ไม่พบหมายเลขใบนำฝากกรุณาตรวจสอบหมายเลขใบนำฝาก");
                MessageForm.vMessageOK("ไม่พบหมายเลขใบนำฝาก", "กรุณาตรวจสอบ", "หมายเลขใบนำฝาก", "Please Check Received", "Yes");
            }
            // Resets the screen on every path, success or failure, so the next receipt starts from
            // an empty grid.
            ClearScreen();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Closes and disposes the instance held in GlobalsForm rather than this, then reopens the
        /// main menu inside the main form's panel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            GlobalsForm.vfrmResendReceivedDetail.Close();
            GlobalsForm.vfrmResendReceivedDetail.Dispose();
            GlobalsForm.frmMainMenuOpen(frmMain.panelMain);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void ConfigGridView()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            dgvConsignment.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvConsignment.AllowUserToResizeRows = false;
            dgvConsignment.AllowUserToResizeColumns = false;
            dgvConsignment.ReadOnly = true;
            dgvConsignment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Setting ColumnCount creates three text columns, filled by Rows.Add as (running
            // number, consignment number, package number).
            dgvConsignment.ColumnCount = 3;

            dgvConsignment.Columns[0].Name = "No.";
            dgvConsignment.Columns[0].HeaderText = "จำนวน";
            dgvConsignment.Columns[0].Width = 58;

            dgvConsignment.Columns[1].Name = "Con Number";
            dgvConsignment.Columns[1].HeaderText = "รายการ";
            dgvConsignment.Columns[1].Width = 240;

            dgvConsignment.Columns[2].Name = "Boxes";
            dgvConsignment.Columns[2].HeaderText = "กล่องที่";
            dgvConsignment.Columns[2].Width = 90;

            // Header and cell fonts are sized in pixels, not points.
            dgvConsignment.ColumnHeadersDefaultCellStyle.Font = new Font("Calibri", 17, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvConsignment.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvConsignment.DefaultCellStyle.Font = new Font("Calibri", 17, FontStyle.Regular, GraphicsUnit.Pixel);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Returns the form to its pre-scan state: confirm disabled, receipt label hidden and
        /// empty, totals zero, grid emptied, scan box enabled and focused. Called from the
        /// constructor and after every confirm.
        /// </summary>
        private void ClearScreen()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            btnConfirm.Enabled = false;
            lblReceivedNo.Visible = false;
            lblReceivedNo.Text = string.Empty;
            labelTotal.Text = string.Format("จำนวนรายการ: {0} จำนวนกล่อง: {1}", 0, 0);
            dgvConsignment.Rows.Clear();
            dgvConsignment.Refresh();
            txtScanBarcode.Text = "";
            txtScanBarcode.Enabled = true;
            txtScanBarcode.SelectAll();
            txtScanBarcode.Focus();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
    }
}
