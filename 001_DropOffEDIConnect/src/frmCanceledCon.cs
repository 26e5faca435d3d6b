/*
 * Lets an operator cancel consignments from one existing drop-off receipt. The operator scans
 * labels. Each scan is checked against the database and, if it passes, added to the grid. The
 * Confirm button then writes a new receipt head that refers to the original one, cancels and
 * re-saves each consignment under it, and then reports to the central service, prints and flags
 * the export. Control runs from Enter in txtScanBarcode through checkSOP, checkConDuplicate and
 * AddConsignmentToGrid, from the Delete button through dgvConsignment_CellContentClick, and from
 * Confirm through btnConfirm_Click into ScanBarcode. The methods share the grid rows, the two
 * counters, flag_state_save and lblReceivedNo.Text, which holds the receipt that every row belongs
 * to and which the save reads.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Properties;
using BusCom;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    public partial class frmCanceledCon : Form
    {
        /// <summary>
        /// One logger is shared by all instances. In a static field initializer GetCurrentMethod
        /// returns the type's static constructor, so DeclaringType is this form and log lines are
        /// tagged with it.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplies the sound file paths, sip_success1 and sip_error1, that Sound_SIP loads into a
        /// SoundPlayer.
        /// </summary>
        SIP vSIP = new SIP();

        /// <summary>
        /// Row counters for the grid. Each accepted scan adds one to both and each delete takes one
        /// from both, whatever the row's Boxes value. A completed save, or a failed detail save that
        /// empties the grid, resets both to 0.
        /// packageAllCount is what the total label shows as boxes, and packageConCountNo fills the
        /// No. column.
        /// </summary>
        short packageAllCount = 0;
        short packageConCountNo = 0;
     
        /// <summary>
        /// Set by btnConfirm_Click while ScanBarcode runs so that a second Confirm click does not
        /// start another save. ScanBarcode also clears it on its own exit paths.
        /// </summary>
        private bool flag_state_save = false;
        public frmCanceledCon()
        {
            // The designer controls must exist before the focus calls and ConfigGridView below can
            // use them.
            InitializeComponent();
            txtScanBarcode.SelectAll();
            txtScanBarcode.Focus();
            // Builds the columns before any scan can call Rows.Add with three values.
            ConfigGridView();
            // The loading picture stays hidden until btnConfirm_Click shows it for a save.
            pictureBoxProgress.Visible = false;

            flag_state_save = false;

        }
        //config dataGridView software
        private void ConfigGridView()
        {
            // Builds the grid layout: three text columns plus a Delete button column. It is called
            // from the constructor and again by ScanBarcode after a completed save or a failed
            // detail save clears the rows.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");

            dgvConsignment.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvConsignment.AllowUserToResizeRows = false;
            dgvConsignment.AllowUserToResizeColumns = false;
            // Rows change only through code: an accepted scan adds one and the Delete button
            // removes one.
            dgvConsignment.ReadOnly = true;
            dgvConsignment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            //create Header Text
            dgvConsignment.ColumnCount = 3;
            // Setting ColumnCount to 3 removes any columns past the third. When this runs again
            // after a save, the old Delete column is dropped and the branch below adds a fresh
            // one. With one language flag set, the grid ends with four columns and Delete at index
            // 3, which CellContentClick tests. If neither flag is set, no Delete column is added.
            if (clsGlobals.L_En)
            {
                dgvConsignment.Columns[0].Name = "No.";
                dgvConsignment.Columns[0].HeaderText = "No.";
                dgvConsignment.Columns[0].Width = 58;

                // Column 1 holds the consignment number and column 2 the box count. Every lookup
                // in this form reads Cells[1] and Cells[2] by index.
                dgvConsignment.Columns[1].Name = "Con Number";
                dgvConsignment.Columns[1].HeaderText = "Order No.";
                dgvConsignment.Columns[1].Width = 190;

                dgvConsignment.Columns[2].Name = "Boxes";
                dgvConsignment.Columns[2].HeaderText = "Boxes";
                dgvConsignment.Columns[2].Width = 90;

                // With UseColumnTextForButtonValue each button shows the column's Text without
                // needing a cell value, which is why Rows.Add passes only three values.
                DataGridViewButtonColumn Col_Cancel = new DataGridViewButtonColumn();
                Col_Cancel.HeaderText = "Delete";
                Col_Cancel.Text = "Delete";
                Col_Cancel.Name = "Delete";
                Col_Cancel.Width = 60;
                Col_Cancel.UseColumnTextForButtonValue = true;
                dgvConsignment.Columns.Add(Col_Cancel);
            }
            if (clsGlobals.L_Th)
            {
                // The Thai branch uses the same column Names and widths as the English one. Only
                // the header texts differ.
                dgvConsignment.Columns[0].Name = "No.";
                dgvConsignment.Columns[0].HeaderText = "จำนวน";
                dgvConsignment.Columns[0].Width = 58;

                dgvConsignment.Columns[1].Name = "Con Number";
                dgvConsignment.Columns[1].HeaderText = "รายการ";
                dgvConsignment.Columns[1].Width = 190;

                dgvConsignment.Columns[2].Name = "Boxes";
                dgvConsignment.Columns[2].HeaderText = "กล่อง";
                dgvConsignment.Columns[2].Width = 90;

                DataGridViewButtonColumn Col_Delete = new DataGridViewButtonColumn();
                Col_Delete.HeaderText = "ลบ";
                Col_Delete.Text = "Delete";
                Col_Delete.Name = "Delete";
                Col_Delete.Width = 60;
                Col_Delete.UseColumnTextForButtonValue = true;
                dgvConsignment.Columns.Add(Col_Delete);
            }

            // Sizes are in pixels, so the grid text does not scale with the form's point-based
            // fonts.
            dgvConsignment.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Calibri", 17, FontStyle.Bold, GraphicsUnit.Pixel);
            dgvConsignment.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvConsignment.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 17, FontStyle.Regular, GraphicsUnit.Pixel);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes and disposes the instance held in GlobalsForm.vfrmCanceledCon, then loads the
            // main menu into frmMain.panelMain. Scanned rows that were not saved are lost.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            GlobalsForm.vfrmCanceledCon.Close();
            GlobalsForm.vfrmCanceledCon.Dispose();
            GlobalsForm.frmMainMenuOpen(frmMain.panelMain);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void frmCanceledCon_Load(object sender, EventArgs e)
        {
            // Sets the window to fill its host and puts the captions into the active language. The
            // constructor has already built the grid.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.WindowState = FormWindowState.Maximized;
            this.Activate();

            // The designer text of lblReceivedNo is never compared. AddConsignmentToGrid checks
            // this label only when the grid has rows, and the first accepted scan overwrites it.
            lblReceivedNo.Visible = false;
            txtScanBarcode.Text = "";
            txtScanBarcode.SelectAll();
            txtScanBarcode.Focus();

            if (clsGlobals.L_En)
            {
                labelHead.Text = "Cancel:";
                labelBarcode.Text = "Barcode:";
                // After a scan or delete, the totals use a "; " separator, unlike this initial
                // text.
                labelTotal.Text = "Total Cons:0 Total Boxes:0";
                btnConfirm.Text = "Confirm Canceled";
            }
            if (clsGlobals.L_Th)
            {
                labelHead.Text = "รายการยกเลิก:";
                labelBarcode.Text = "บาร์โค้ด:";
                labelTotal.Text = "จำนวนรายการ:0 จำนวนกล่อง:0";
                btnConfirm.Text = "ยืนยันการยกเลิก";
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }


        // CHECK BARCODE SCAN WITH DATABASE
        private void txtScanBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handles one completed scan. Only Enter (char 13) triggers a lookup. Other keys just
            // log Start and End.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                if (e.KeyChar == 13)
                {
                    string consignmentNo = txtScanBarcode.Text;
                    string packageConCount = "1";

                    // Splitting on spaces and dropping empty entries turns "ABC123 2 5" into three
                    // words, and "ABC123" into one.
                    string[] words = consignmentNo.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    // With three or more words the second becomes the box count. "ABC123 2 5"
                    // gives ABC123 with "2", while "ABC123 2" has two words and keeps the count
                    // "1".
                    if (words.Length >= 3)
                    {
                        consignmentNo = words[0];
                        packageConCount = words[1];
                    }
                    else
                    {
                        // An empty or all-space scan leaves words empty, so this index throws and
                        // the catch below only logs the text.
                        consignmentNo = words[0];
                    }

                    // A scan moves on only when its count converts to 1 or more.
                    if (packageConCount.StringToInt32() >= 1)
                    {
                        #region [Append Consignment when checkSOP]

                        // The using block disposes the clsDatabase once checkSOP and the steps it
                        // leads to have run.
                        using (clsDatabase vClsDB = new clsDatabase())
                        {
                            if (vClsDB.checkSOP(consignmentNo))
                            {
                                // A consignment already in the grid is reported and not added.
                                // This keeps one row per consignment.
                                if (!checkConDuplicate(consignmentNo))
                                {
                                    AddConsignmentToGrid(consignmentNo, packageConCount);
                                }
                            }
                            else
                            {
                                // A false checkSOP result shows a message and clears the box only
                                // in Thai mode. In English mode the scan stays in the text box and
                                // nothing is shown.
                                if (clsGlobals.L_Th)
                                {
                                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|ไม่สามารถยกเลิกได้ {consignmentNo} อยู่ในสถานะยิงของออกแล้ว Scan Label");
                                    MessageForm.vMessageOK("ไม่สามารถยกเลิกได้", consignmentNo, "อยู่ในสถานะยิงของออกแล้ว", "Scan Label");

                                    txtScanBarcode.Text = "";
                                    txtScanBarcode.SelectAll();
                                    txtScanBarcode.Focus();
                                }
                            }
                        }

                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // The raw text box content is logged, so a failed split or lookup can be traced to
                // the exact scan.
                _logger.Fatal(ex, "Error: Barcode " + txtScanBarcode.Text);
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        //Function check check Consignment duplication
        private bool checkConDuplicate(string ConRef)
        {
            // Returns true when ConRef already sits in column 1 of any row. On a match it warns
            // and clears the text box.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                bool flagResponse = false;
               

                int intRowCount = dgvConsignment.RowCount;
                string strConRef;//input

                // The loop does not stop at a match. It visits every row and refocuses the box on
                // rows that differ.
                for (int i = 0; i < intRowCount; i++)
                {
                    strConRef = Convert.ToString(dgvConsignment.Rows[i].Cells[1].Value);
                    if (strConRef == ConRef)
                    {
                        if (clsGlobals.L_En)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Scan Label: Scan Label {ConRef} in list");
                            MessageForm.vMessageOK("Scan Label", ConRef, "in list", "Scan Label");
                        }

                        if (clsGlobals.L_Th)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Scan Label: คุณสแกน Label {ConRef} อยู่ในรายการแล้ว");
                            MessageForm.vMessageOK("คุณสแกน Label", ConRef, "อยู่ในรายการแล้ว", "Scan Label");
                        }

                        txtScanBarcode.Text = "";
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                        flagResponse = true;

                    }
                    else
                    {
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                    }
                }


                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {flagResponse}");
                return flagResponse;
                
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: Input ConRef " + ConRef);
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // Returning true on an error makes the caller treat the scan as a duplicate, so
                // nothing is added.
                return true;
            }
        }


        //Function Append Consignment in dataGridView
        private void AddConsignmentToGrid(string strtxtScanBarcode, string packageConCount)
        {
            // Looks up the scanned consignment and tests row 0 of the result in order: receipt
            // mismatch, cancelled flag, then scan-status flags. The first test that matches
            // rejects the scan with an error sound and message. If none match, the row is added
            // and the receipt number is recorded.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // The scan goes to the SQL as a parameter, and null is treated as empty. Cancelled
            // heads or details, heads flagged is_bsd and heads that carry a received_ref are
            // excluded. Ordering by Received_No descending puts the highest receipt number in
            // row 0 when a consignment appears under more than one.
            string SQLCommand = "SELECT sp.Consignment_No as Con,dh.Received_No,isnull(sp.ScanSIP,0) as SIP," +
                "isnull(sp.ScanPup,0) as PUP,isnull(sp.BatchNo,0) as Batch,isnull(dh.canceled,0) as canceled " +
                "FROM tb_shipment_drop_off_package as sp with(nolock) " +
                "inner join tb_ReceivedDropOffDetail as dd with(nolock) on sp.consignment_no = dd.ConsignmentNo " +
                "inner join tb_ReceivedDropOffHead as dh with(nolock) on dd.Received_No = dh.Received_No " +
                "WHERE sp.Consignment_No = @con AND isnull(dh.canceled,0) = 0 AND isnull(dh.is_bsd,0) = 0 " +
                "AND isnull(dd.canceled,0) = 0 AND isnull(dh.received_ref,'') = '' ORDER BY dh.Received_No DESC";
            try
            {
                DBHelper vConnectDB = new DBHelper();
                // The scan is passed as @con rather than joined into the SQL text.
                DataTable vdataDropOffPackage = vConnectDB.OpenDataTable(SQLCommand, "tb", new System.Data.SqlClient.SqlParameter("@con", strtxtScanBarcode ?? ""));
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql return: " + JsonConvert.SerializeObject(vdataDropOffPackage, Formatting.Indented));
                if (vdataDropOffPackage.Rows.Count > 0)
                {
                    // Only row 0, the highest Received_No, is read. These extension calls turn
                    // each cell into a number for the tests below.
                    int flag_canceled = vdataDropOffPackage.GetDataRow(0, "canceled").StringToInt16();
                    int flag_sip = vdataDropOffPackage.GetDataRow(0, "SIP").StringToInt16();
                    int flag_pup = vdataDropOffPackage.GetDataRow(0, "PUP").StringToInt16();
                    int flag_batch = vdataDropOffPackage.GetDataRow(0, "Batch").StringToInt16();
                    string vReceived_No = vdataDropOffPackage.GetDataRow(0, "Received_No");

                    // Binds the grid to one receipt. Once a row exists, a consignment from any
                    // other Received_No is refused. For example, with rows from receipt R1 in the
                    // grid, a scan that belongs to R2 is rejected.
                    if (dgvConsignment.RowCount > 0 && lblReceivedNo.Text != vReceived_No)
                    {
                        Sound_SIP("Error");
                        if (clsGlobals.L_En)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Scan Label: Received not match Label no." + strtxtScanBarcode);
                            MessageForm.vMessageOK("Received Not Match", "Label no.", strtxtScanBarcode, "Scan Label");
                        }
                        else if (clsGlobals.L_Th)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Scan Label: ใบนำฝากไม่ตรงกัน Label no." + strtxtScanBarcode);
                            MessageForm.vMessageOK("ใบนำฝากไม่ตรงกัน", "Label no.", strtxtScanBarcode, "Scan Label");
                        }

                        txtScanBarcode.Text = "";
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Received not match: {strtxtScanBarcode}");
                    }
                    else if (flag_canceled != 0)
                    {
                        // Reached only when the grid is empty or the receipt matches the one in
                        // lblReceivedNo.
                        Sound_SIP("Error");
                        if (clsGlobals.L_En)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Scan Label: Received cancel Label no. " + strtxtScanBarcode);
                            MessageForm.vMessageOK("Received Cancel", "Label no.", strtxtScanBarcode, "Scan Label");
                        }
                        else if (clsGlobals.L_Th)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Scan Label: ใบนำฝากมีการยกเลิก Label no. " + strtxtScanBarcode);
                            MessageForm.vMessageOK("ใบนำฝากมีการยกเลิก", "Label no.", strtxtScanBarcode, "Scan Label");
                        }

                        txtScanBarcode.Text = "";
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Received cancel ConsignmentNo: {strtxtScanBarcode}");
                    }
                    else if (flag_sip != 1 && flag_pup != 0 && flag_batch != 0)
                    {
                        // The scan is refused only when all three hold: SIP is not 1, PUP is not 0
                        // and Batch is not 0. For example, SIP 0, PUP 1 and Batch 5 is refused.
                        // SIP 1 passes whatever the others are, and so does PUP 0.
                        if (clsGlobals.L_En)
                        {

                            MessageForm.vMessageOK("Consignment status SIP", "Label no.", strtxtScanBarcode, "Scan Label");
                        }
                        else if (clsGlobals.L_Th)
                        {
                            MessageForm.vMessageOK("หมายเลขคอนนี้ได้ถูกยิงขึ้นรถแล้ว", "Label no.", strtxtScanBarcode, "Scan Label");
                        }

                        txtScanBarcode.Text = "";
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Status SIP ConsignmentNo: {strtxtScanBarcode}");
                    }
                    else
                    {
                        // Each accepted scan adds one to both counters, whatever its box count.
                        Sound_SIP("Success");
                        packageAllCount += 1;
                        packageConCountNo += 1;
                        // The box count is stored as the scanned string. The Delete handler parses
                        // it back with short.Parse.
                        dgvConsignment.Rows.Add(packageConCountNo, strtxtScanBarcode, packageConCount);
                        dgvConsignment.Refresh();
                        // Two scans with counts 3 and 2 give Total Boxes 2, because the label
                        // shows packageAllCount rather than a sum of column 2.
                        int intCountConsignment = dgvConsignment.CheckTotalShipment();

                        if (clsGlobals.L_En)
                        {
                            labelTotal.Text = "Total Cons:" + intCountConsignment + "; Total Boxes:" + packageAllCount;
                        }
                        else if (clsGlobals.L_Th)
                        {
                            labelTotal.Text = "จำนวนรายการ:" + intCountConsignment + "; จำนวนกล่อง:" + packageAllCount;
                        }

                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|{labelTotal.Text}");

                        // The first accepted row sets the receipt that later scans must match and
                        // that ScanBarcode cancels from.
                        lblReceivedNo.Text = vReceived_No;
                        lblReceivedNo.Visible = true;

                        txtScanBarcode.Text = "";
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                    }
                }
                else
                {
                    // When no row matches, only Thai mode shows a message, and the text box is not
                    // cleared.
                    if (clsGlobals.L_Th)
                    {
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Scan Label: ไม่พบข้อมูล Label no." + strtxtScanBarcode);
                        MessageForm.vMessageOK("ไม่พบข้อมูล", "Label no.", strtxtScanBarcode, "Scan Label");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with both inputs. The grid and counters stay as they were
                // before the call.
                _logger.Fatal(ex, "Error: Input strtxtScanBarcode: " + strtxtScanBarcode + ", packageConCount: " + packageConCount);
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
        }

        //function Sound_SIP
        private void Sound_SIP(string sipStatus)
        {
            // Plays the success or error sound for sipStatus. Any other value leaves SoundLocation
            // unset before Play, and any failure is only logged.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                System.Media.SoundPlayer sound = new System.Media.SoundPlayer();
                if (sipStatus == "Success")
                    sound.SoundLocation = vSIP.sip_success1;
                else if (sipStatus == "Error")
                    sound.SoundLocation = vSIP.sip_error1;
                // SoundPlayer.Play starts the sound without waiting for it to finish, so the
                // caller's message box can appear while it plays.
                sound.Play();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: Sound file not found, sipStatus: " + sipStatus);
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
        }

        //select click delete consignment in dataGridView
        private void dgvConsignment_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Removes a row when its Delete button is clicked, after a rule check and a Yes on the
            // confirm dialog. It then updates the counters, the totals label and the stored
            // receipt.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                string vCon = "";
                int vPackageConMax = 1;
                string vCon2 = "";
                int vPackageConMax2 = 1;
                // Index 3 is the Delete button column that ConfigGridView adds after the three
                // text columns. Clicks on other cells do nothing.
                if (e.ColumnIndex == 3)
                {
                    // The stored box string is parsed here. A value that fails short.Parse lands
                    // in the catch, which shows the exception text.
                    vPackageConMax = short.Parse(dgvConsignment.Rows[e.RowIndex].Cells[2].Value.ToString());
                    vCon = dgvConsignment.Rows[e.RowIndex].Cells[1].Value.ToString();

                    int intRowCount = dgvConsignment.RowCount;
                    bool canDelete = false;
                    // A row may go only if its box count is at least that of every row with the
                    // same consignment. For rows A/2 and A/3, clicking A/2 hits 3 > 2 and stops.
                    // Since scans add one row per consignment, the clicked row usually meets only
                    // itself and passes.
                    for (int i = 0; i < intRowCount; i++)
                    {
                        vCon2 = dgvConsignment.Rows[i].Cells[1].Value.ToString();
                        vPackageConMax2 = short.Parse(dgvConsignment.Rows[i].Cells[2].Value.ToString());
                        if (vCon == vCon2)
                        {
                            if (vPackageConMax >= vPackageConMax2)
                            {
                                canDelete = true;
                            }
                            else
                            {
                                canDelete = false;
                                break;
                            }
                        }
                    }

                    if (canDelete)
                    {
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
                        // Only DialogResult.Yes deletes. Any other result leaves the row in place.
                        DialogResult dr = MessageForm.vMessageOK_Cancel(vMessage, vMessageTitle, vMessageID, "Delete Package");
                        if (dr == DialogResult.Yes)
                        {
                            // The receipt number is cleared only when the last row goes. The
                            // rows that remain keep it for the receipt check in
                            // AddConsignmentToGrid and for the save.
                            if (dgvConsignment.RowCount == 1)
                            {
                                lblReceivedNo.Text = "";
                                lblReceivedNo.Visible = false;
                            }
                            // Both counters drop by one after the removal, matching the one they
                            // gained when the row was added.
                            dgvConsignment.Rows.Remove(dgvConsignment.Rows[e.RowIndex]);
                            dgvConsignment.Refresh();

                            txtScanBarcode.SelectAll();
                            txtScanBarcode.Focus();

                            packageAllCount -= 1;
                            packageConCountNo -= 1;

                            int intCountShipment = dgvConsignment.CheckTotalShipment();

                            if (clsGlobals.L_En)
                            {
                                labelTotal.Text = "Total Cons:" + intCountShipment + "; Total Boxes:" + packageAllCount;
                            }
                            if (clsGlobals.L_Th)
                            {
                                labelTotal.Text = "จำนวนรายการ:" + intCountShipment + "; จำนวนกล่อง:" + packageAllCount;
                            }
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|{labelTotal.Text}");
                        }
                    }
                    else
                    {
                        // Shown when a row with a higher box count exists for the same
                        // consignment. The operator is asked to pick the last package.
                        if (clsGlobals.L_En)
                        {
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Delete Boxes: Please select last package no." + vCon);
                            MessageForm.vMessageOK("Please select", "last package no.", vCon, "Delete Boxes");
                        }
                        if (clsGlobals.L_Th)
                        {
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Delete Boxes: กรุณาเลือกจำนวนกล่องสุดท้ายของ Label {vCon}");
                            MessageForm.vMessageOK("กรุณาเลือก", "จำนวนกล่องสุดท้ายของ Label", vCon, "Delete Boxes");
                        }

                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown to the operator in a message box titled "Save
                // SIP".
                txtScanBarcode.SelectAll();
                txtScanBarcode.Focus();
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                MessageForm.vMessageOK(ex.ToString(), "", "", "Save SIP");
            }

        }

        //Function Check Total Boxes with Consignment No.
        private int check_TotalBoxesPackageForSave(string Con)
        {
            // Returns the largest column 2 value among rows whose column 1 equals Con. It returns
            // 1 when no row matches or when an error occurs.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            int maxBox = 1;
            try
            {
                int intRowCount = dgvConsignment.RowCount;
                string strCon;//input
                for (int i = 0; i < intRowCount; i++)
                {
                    strCon = Convert.ToString(dgvConsignment.Rows[i].Cells[1].Value);
                    if (strCon == Con)
                    {
                        // The query is built on the first matching row and covers the whole grid,
                        // so the result does not depend on which row matched first.
                        var maxRowValue =
                        from r in dgvConsignment.Rows.Cast<DataGridViewRow>()
                        where r.Cells[2].Value != null
                        where r.Cells[1].Value.ToString().Length > 0
                        where r.Cells[1].Value.ToString().Equals(Con)
                        select r.Cells[2].Value;

                        maxBox = Convert.ToInt32(maxRowValue.Max().ToString());
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {maxBox}");
                        return maxBox;
                    }
                }

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {maxBox}");
                return maxBox;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error Input con: " + Con);
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return 1;
            }
        }

        //Function Scan Barcode label
        private void ScanBarcode()
        {
            // Runs the save for the whole grid. It writes a new head, then for each distinct
            // consignment cancels it in the original receipt, copies its detail, saves its package
            // and deletes its shipment. A failure stops the loop and cancels the new head. On
            // success it reports, prints and resets the screen.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // Declared outside the try so that the catch can cancel a head that was already
            // written.
            string resultDropoffHead = "";
            try
            {
                clsDatabase vdbHelper = new clsDatabase();
                DropoffShipmentHead vDropoffShipmentHead = new DropoffShipmentHead();
                DropOffDetail vDropOffDetail;
                UserModel vUser = vdbHelper.getUser();

                #region[SaveData]

                #region[SaveData_Shipment_Drop_Off_Package]
                // An empty branch id stops the save before anything is written, and the grid is
                // kept.
                if (sProfile.branchId != "")
                {
                    vDropoffShipmentHead.BranchID = sProfile.branchId;
                    vDropoffShipmentHead.BranchName = sProfile.branchName;
                    vDropoffShipmentHead.Address1 = sProfile.address1;
                    vDropoffShipmentHead.Address2 = sProfile.address2;
                    vDropoffShipmentHead.CompanyName = sProfile.companyName;
                    vDropoffShipmentHead.is_bsd = 0;
                    vDropoffShipmentHead.PostalCode = sProfile.postalCode;
                    vDropoffShipmentHead.TaxID = sProfile.taxID;
                    vDropoffShipmentHead.Telephone = sProfile.telephone;
                    // 14:05:09.37 is written as "14:05:09:37". The tracking and status times below
                    // use the same hour pattern without the fraction.
                    vDropoffShipmentHead.Received_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ff");

                    // The head's totals come from the grid extensions, not from packageAllCount.
                    vDropoffShipmentHead.TotalBoxes = dgvConsignment.CheckTotalBoxes();
                    vDropoffShipmentHead.TotalShipment = dgvConsignment.CheckTotalShipment();
                    vDropoffShipmentHead.UserID = vUser.UserID;
                    vDropoffShipmentHead.UserName = vUser.UserName;
                    vDropoffShipmentHead.canceled_con = 0;
                    // Links the new head to the receipt being cancelled. The lookup SQL in
                    // AddConsignmentToGrid skips heads with a received_ref, so a consignment under
                    // this new head cannot be scanned for cancellation again.
                    vDropoffShipmentHead.received_ref = lblReceivedNo.Text;

                    // The result is the new Received_No. An empty string means the head was not
                    // saved, and the else branch at the end reports that.
                    resultDropoffHead = vdbHelper.saveDropOffHead(vDropoffShipmentHead);
                    // Starts as the text box content, which the header-failure logs use. Inside
                    // the loop it holds the current consignment.
                    string consignment_no = txtScanBarcode.Text;
                    string vDetail_Message = "";
                    string vDetail_Message_Title = "";
                    string vDetail_Message_ID = "";
                    string vAlert_Message = "";
                    string vAlert_Message_1 = "";
                    string vAlert_Message_2 = "";

                    string vMessage_SIP = "";
                    string vMessageTitle_SIP = "";
                    string vMessageID_SIP = "";

                    string vReceived_Message = "";
                    string vReceived_Message_Title = "";
                    string vReceived_Message_ID = "";

                    // Stays true only while every step for every consignment succeeds. It ends
                    // true only if the last consignment, and therefore all before it, got through.
                    bool _flag_save_DropOff = false;

                    if (resultDropoffHead != "")
                    {
                        // Groups rows by the value in column 1, so each consignment appears once
                        // even if it had several rows. Rows with an empty or null number are
                        // skipped.
                        var results_ConList = dgvConsignment.Rows
                              .Cast<DataGridViewRow>()
                              .Where(row => row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0)
                              .GroupBy(row => row.Cells[1].Value)
                              .Select(grp => new
                              {
                                  con = grp.Key
                              }).ToList();


                        int intConList = results_ConList.Count;

                        // Collects the DROPC entries that DropOffExtension.DeleteReceived sends
                        // once every consignment is saved.
                        var model = new List<CancelShipmentDropDetail>();



                        for (int i = 0; i < intConList; i++)
                        {
                            string Con_item = results_ConList[i].con.ToString();
                            consignment_no = Con_item;

                            // The entry is added before this consignment's steps run. The list is
                            // used only when all steps passed, so by then it holds one entry per
                            // consignment.
                            model.Add(new CancelShipmentDropDetail() 
                            {
                                DC = "SHOP-" + vDropoffShipmentHead.BranchID,
                                Tracking_DateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                ConsignmentNo = consignment_no,
                                StatusDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                Status = "DROPC"
                            });


                            // lblReceivedNo.Text is the original receipt here. It is cleared only
                            // after the loop, the print and the export flag.
                            if (vdbHelper.setCancelShipment(lblReceivedNo.Text, consignment_no))//Change Cancel shipment
                            {
                                // On failure this returns null and fills the three alert strings
                                // through ref, which the Get Detail message shows.
                                vDropOffDetail = vdbHelper.getDropOffDetail(consignment_no, ref vAlert_Message, ref vAlert_Message_1, ref vAlert_Message_2);
                                if (vDropOffDetail != null)//get Drop Off Detail
                                {
                                    //Save Consignment to Dropoff deliver

                                    if (vdbHelper.saveDropOffDetail(resultDropoffHead, consignment_no, vDropOffDetail, ref vDetail_Message, ref vDetail_Message_Title, ref vDetail_Message_ID))//Save Drop Off Detail
                                    {
                                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Save complete: " + vDetail_Message);

                                        #region [End saveFlag]
                                        // Looks up the package count used in the package save for
                                        // this consignment.
                                        int intpackageCon = ExtensionMethod.checkTotalPackageForSave(consignment_no);

                                        // The three ref strings carry the message shown when this
                                        // save fails.
                                        if (vdbHelper.SavePackageDropoff_SIP(sProfile.branchId, resultDropoffHead, consignment_no, intpackageCon, ref vMessage_SIP, ref vMessageTitle_SIP, ref vMessageID_SIP))//Save Con in package complete flag = true
                                        {
                                            _flag_save_DropOff = true;
                                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Save DropOff package complete Received_No: {resultDropoffHead}, ConsignmentNo: {consignment_no}");
                                        }
                                        else
                                        {
                                            Sound_SIP("Error");
                                            _flag_save_DropOff = false;
                                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Save DropOff package Error Received_No: {resultDropoffHead}, ConsignmentNo: {consignment_no}");

                                            // Both language branches show the same ref strings,
                                            // which come back from SavePackageDropoff_SIP already
                                            // worded.
                                            if (clsGlobals.L_En)
                                            {
                                                MessageForm.vMessageOK(vMessage_SIP, vMessageTitle_SIP, vMessageID_SIP, "Save SIP");
                                            }
                                            if (clsGlobals.L_Th)
                                            {
                                                MessageForm.vMessageOK(vMessage_SIP, vMessageTitle_SIP, vMessageID_SIP, "Save SIP");
                                            }
                                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Save SIP: " + vMessage_SIP + " " + vMessageTitle_SIP + " " + vMessageID_SIP);
                                        }

                                        // Runs only when SavePackageDropoff_SIP succeeded just
                                        // above, so a failed package save keeps the shipment.
                                        if (_flag_save_DropOff && vdbHelper.delShipmentDropoff(consignment_no))
                                        {
                                            #region [delShipmentDropoff]
                                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Delete DropOff package, ConsignmentNo: {consignment_no}");
                                            #endregion
                                        }

                                        #endregion
                                    }
                                    else//Save Drop Off Detail Error
                                    {
                                        // A failed detail save also empties the grid below, so the
                                        // operator starts again with a fresh scan.
                                        Sound_SIP("Error");
                                        _flag_save_DropOff = false;
                                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Error: " + vDetail_Message);
                                        MessageForm.vMessageOK(vDetail_Message, vDetail_Message_Title, vDetail_Message_ID, "Save Detail");

                                        txtScanBarcode.Text = "";
                                        txtScanBarcode.SelectAll();
                                        txtScanBarcode.Focus();
                                        // Only this failure path empties the grid, and resets
                                        // its counters with it. The other failure paths leave
                                        // the rows in place.
                                        dgvConsignment.Rows.Clear();
                                        packageAllCount = 0;
                                        packageConCountNo = 0;
                                        ConfigGridView();
                                        dgvConsignment.Refresh();
                                    }
                                }
                                else//Get Drop Off Detail Error
                                {
                                    // The grid is kept when the detail lookup fails, and the loop
                                    // stops at the check below.
                                    Sound_SIP("Error");
                                    _flag_save_DropOff = false;
                                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Consignment_No: {consignment_no}");
                                    if (clsGlobals.L_En)
                                    {
                                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Get Detail: " + vAlert_Message + " " + vAlert_Message_1 + " Please contact admin");
                                        MessageForm.vMessageOK(vAlert_Message, vAlert_Message_1, "Please contact admin.", "Get Detail");
                                    }
                                    if (clsGlobals.L_Th)
                                    {
                                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Get Detail: " + vAlert_Message + " " + vAlert_Message_1 + " " + vAlert_Message_2);
                                        MessageForm.vMessageOK(vAlert_Message, vAlert_Message_1, vAlert_Message_2, "Get Detail");
                                    }

                                    txtScanBarcode.Text = "";
                                    txtScanBarcode.SelectAll();
                                    txtScanBarcode.Focus();
                                }
                            }
                            else
                            {
                                // setCancelShipment returned false for this consignment. Only Thai
                                // mode shows a message.
                                _flag_save_DropOff = false;
                                if (clsGlobals.L_Th)
                                {
                                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Check ConCancel ไม่สามารถยกเลิกได้, Con:" + consignment_no + ", กรุณาติดต่อเจ้าหน้าที่");

                                    MessageForm.vMessageOK("ไม่สามารถยกเลิกได้", "Con[" + consignment_no + "]", "กรุณาติดต่อเจ้าหน้าที่", "Check ConCancel");
                                }
                            }
                            // The first failed consignment ends the loop. Later consignments are
                            // not touched, and the new head is cancelled below.
                            if (!_flag_save_DropOff)
                            {
                                break;
                            }
                        }

                        // Reached only when every consignment passed every step. An empty
                        // consignment list leaves the flag false, so the new head is cancelled
                        // instead.
                        if (_flag_save_DropOff)
                        {

                            // A false result shows a message only in Thai mode. The print, the
                            // export flag and the reset below still run.
                            if (!DropOffExtension.DeleteReceived(model))
                            {
                                if (clsGlobals.L_Th)
                                {
                                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Can't save received ไม่สามารถบันทึกที่ส่วนกลางได้, Received_No:" + consignment_no + ", กรุณาติดต่อเจ้าหน้าที่");

                                    MessageForm.vMessageOK("ไม่สามารถบันทึกที่ส่วนกลางได้", "Received_No[" + resultDropoffHead + "]", "กรุณาติดต่อเจ้าหน้าที่", "Can't Save Received");
                                }
                            }

                            txtScanBarcode.Text = "";
                            txtScanBarcode.SelectAll();
                            txtScanBarcode.Focus();
                            // The print call that follows uses lblReceivedNo.Text, the original
                            // receipt, so it has to run before the label is cleared further down.
                            Sound_SIP("Success");

                            //Print Data
                            PrintDropoffReceiptExtension.PrintDropoffReceipt(lblReceivedNo.Text, sProfile.branchId, "Received", ref vReceived_Message, ref vReceived_Message_Title, ref vReceived_Message_ID, true);
                            // The export flag is tied to the new head, not to the original
                            // receipt.
                            vdbHelper.SaveEXP004ExportFlag("ShipmentDropoffCancel", resultDropoffHead);
                            // Cleared so that nothing later in this method treats the finished
                            // head as one to cancel.
                            resultDropoffHead = "";
                            // Counters are reset here and where a failed detail save empties the
                            // grid. After the other failures they keep their values.
                            packageAllCount = 0;
                            packageConCountNo = 0;
                            if (vReceived_Message != "")
                            {
                                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Print Receive: " + vReceived_Message + " " + vReceived_Message_Title + " " + vReceived_Message_ID);
                                MessageForm.vMessageOK(vReceived_Message, vReceived_Message_Title, vReceived_Message_ID, "Print Receive");
                                pictureBoxProgress.Visible = false;
                            }

                            // ConfigGridView runs again after Clear. Its ColumnCount reset keeps
                            // exactly one Delete column.
                            dgvConsignment.Rows.Clear();
                            ConfigGridView();
                            dgvConsignment.Refresh();

                            flag_state_save = false;
                        }
                        else
                        {
                            // Cancels the new head after a failed consignment. Consignments
                            // already handled in the loop are not rolled back here, and the grid
                            // rows stay.
                            vdbHelper.setCancelReceivedHead(resultDropoffHead);
                            if (clsGlobals.L_Th)
                            {
                                _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Can't save received บันทึกข้อมูลไม่สมบรูณ์, Received_No:" + resultDropoffHead + ", กรุณาติดต่อเจ้าหน้าที่");

                                MessageForm.vMessageOK("บันทึกข้อมูลไม่สมบรูณ์", "Received_No[" + resultDropoffHead + "]", "กรุณาติดต่อเจ้าหน้าที่", "Can't Save Received");
                            }

                        }

                        // The totals label is refreshed only in Thai mode, and after a failure
                        // packageAllCount still holds its old value.
                        if (clsGlobals.L_Th)
                        {
                            int intCountShipment = dgvConsignment.CheckTotalShipment();
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|จำนวนรายการ: {intCountShipment}, จำนวนกล่อง: {packageAllCount}");
                            labelTotal.Text = "จำนวนรายการ:" + intCountShipment + "; จำนวนกล่อง:" + packageAllCount;
                        }

                        // Cleared after both success and failure. Every step that needed the
                        // original receipt has already run.
                        lblReceivedNo.Text = "";
                        lblReceivedNo.Visible = false;
                        pictureBoxProgress.Visible = false;
                    }
                    else
                    {
                        // saveDropOffHead returned an empty string, so nothing was written and the
                        // grid is kept for another try.
                        Sound_SIP("Error");
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Gen Received_No Error, ConsignmentNo: " + consignment_no);
                        if (clsGlobals.L_En)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Check Label save header error, Received_No:" + consignment_no + ", กรุณาติดต่อเจ้าหน้าที่");

                            MessageForm.vMessageOK("Save Header error", "Received_No[" + resultDropoffHead + "]", "กรุณาติดต่อเจ้าหน้าที่", "Check Label");
                        }

                        if (clsGlobals.L_Th)
                        {
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Check Label บันทึก Header ไม่ได้, Received_No:" + consignment_no + ", กรุณาติดต่อเจ้าหน้าที่");

                            MessageForm.vMessageOK("บันทึก Header ไม่ได้", "Received_No[" + resultDropoffHead + "]", "กรุณาติดต่อเจ้าหน้าที่", "Check Label");
                        }

                        txtScanBarcode.Text = "";
                        txtScanBarcode.SelectAll();
                        txtScanBarcode.Focus();
                        pictureBoxProgress.Visible = false;
                        flag_state_save = false;
                    }
                }
                else
                {
                    // Branch id is empty: nothing is saved and the rows stay.
                    Sound_SIP("Error");
                    if (clsGlobals.L_En)
                    {
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Check Label not found BranchID, Received_No:" + sProfile.branchId + ", กรุณาติดต่อเจ้าหน้าที่");

                        MessageForm.vMessageOK("Not found BranchID", sProfile.branchId, "กรุณาติดต่อเจ้าหน้าที่", "Check Label");
                    }

                    if (clsGlobals.L_Th)
                    {
                        _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Check Label ไม่พบรหัส shop BranchID, Received_No:" + sProfile.branchId + ", กรุณาติดต่อเจ้าหน้าที่");

                        MessageForm.vMessageOK("ไม่พบรหัส Shop", sProfile.branchId, "กรุณาติดต่อเจ้าหน้าที่", "Check Label");
                    }

                    txtScanBarcode.Text = "";
                    txtScanBarcode.SelectAll();
                    txtScanBarcode.Focus();
                    pictureBoxProgress.Visible = false;
                    flag_state_save = false;
                }



                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // A throw from any step hides the loading picture and is logged. The head handling
                // below decides whether anything is undone.
                pictureBoxProgress.Visible = false;
                _logger.Fatal(ex, "Error: Scan Con");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                // A throw after the head was written cancels it as a failed save does.
                if (resultDropoffHead != "")
                {
                    new clsDatabase().setCancelReceivedHead(resultDropoffHead);
                    if (clsGlobals.L_Th)
                    {
                        MessageForm.vMessageOK("บันทึกข้อมูลไม่สมบรูณ์", "Received_No[" + resultDropoffHead + "]", "กรุณาติดต่อเจ้าหน้าที่", "Can't Save Received");
                    }
                }
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
        }

        //confirm button
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Starts the save only when the grid has rows and no save is running, and shows the
            // loading picture first.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                // An empty grid gets a prompt to scan a label or QR code printed by the Drop-Off
                // machine.
                if (dgvConsignment.RowCount > 0)
                {
                    // The flag is set before the save starts and cleared after it, so a click
                    // during the save is ignored.
                    if (!flag_state_save)
                    {
                        flag_state_save = true;
                        pictureBoxProgress.Visible = true;
                        ScanBarcode();

                        // Reset when ScanBarcode returns, whatever the outcome, because
                        // ScanBarcode handles its own exceptions.
                        flag_state_save = false;
                    }

                }
                else
                {
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Check Label: กรุณาสแกน Label หรือ QR code ที่พิมพ์จากเครื่อง Drop-Off");
                    MessageForm.vMessageOK("กรุณาสแกน", "Label หรือ QR Code", "ที่พิมพ์จากเครื่อง Drop-Off", "Check Label");

                    txtScanBarcode.SelectAll();
                    txtScanBarcode.Focus();
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // Hides the loading picture if anything here throws. flag_state_save keeps the
                // value it had at the throw.
                pictureBoxProgress.Visible = false;
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
    }
}
