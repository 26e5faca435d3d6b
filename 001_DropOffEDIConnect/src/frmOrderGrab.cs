/*
 * Runs a scanning screen for one booking. The load handler reads the booking number and the
 * expected item count from the form's Tag. Each Enter in the barcode box looks the consignment up
 * and adds it to the grid when it belongs to that booking, and the confirm button saves a receipt,
 * prints it, marks the booking and sends shipment details to the server. The JalratroGo feature
 * flag picks local clsDatabase calls or online extension calls at every lookup and save. The grid
 * is the shared state, and SetAlready ends each successful flow by swapping this form for the
 * Grab-to-drop screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.FirstMile;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.FirstMileModels;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Models.Serverless.Table;
using DropOff_EDI_Connect.Sound;
using ExtensionFeatureSetting = DropOff_EDI_Connect.Extension.FeatureSettingExtensions;
using FeatureNames = DropOff_EDI_Connect.Models.Feature.FeatureNames;

namespace DropOff_EDI_Connect
{
    public partial class frmOrderGrab : Form
    {
        /// <summary>
        /// One logger per class, named from the declaring type through reflection and shared by
        /// every instance of the form.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private SoundHelper sound = new SoundHelper();
        /// <summary>
        /// Set while a confirm is in progress, so a second click that arrives during
        /// Application.DoEvents does not start a second save of the same booking.
        /// </summary>
        private Boolean isSave = false;
        public frmOrderGrab()
        {
            // Builds the controls from the designer partial. The Tag is read later in Load, not
            // here, because the caller sets it after construction.
            InitializeComponent();
        }

        // ============ Method Form Event
        private void frmOrderGrab_Load(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            // The loading image starts hidden and is shown only while btnConfirm_Click is saving.
            pictureBoxProgress.Visible = false;

            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.WindowState = FormWindowState.Maximized;
            this.Activate();

            // Expects a Tag of the form "booking|count", such as "GRAB-B100|3". RemoveEmptyEntries
            // drops empty pieces, so "GRAB-B100||3" still gives two parts. Both index 0 and index
            // 1 must exist.
            String[] array = this.Tag.ToString().Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            // Removes every "GRAB-" in the value, so "GRAB-B100" becomes "B100". ScanConsignment
            // compares each consignment's reference number with this stripped text.
            lblBookingNo.Text = array[0].Replace("GRAB-", "");
            // This count is the exact number of rows that btnConfirm_Click requires before it will
            // save.
            lblTotal.Text = array[1];

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            // Closing is refused while any scanned row is waiting. The operator must confirm the
            // rows or delete them first.
            if (dgvConsignment.Rows.Count > 0)
            {

                _logger.Info(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: พบรายการรอการยืนยัน กรุณากดปุ่มยืนยันและพิมพ์ใบนำฝาก");
                frmPopupSOK f = new frmPopupSOK("พบรายการรอการยืนยัน", "กรุณากดปุ่มยืนยัน", "และพิมพ์ใบนำฝาก", "แจ้งเตือน", "Yes");
                f.ShowDialog();
            }
            else
            {
                // With an empty grid, closing goes through the same hand-off as a successful save,
                // including the success sound.
                SetAlready();
            }

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
        private void txtScanBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            // Acts only on Enter (character 13), which a barcode scanner sends at the end of a
            // read. Other keys pass through and are only logged.
            if (e.KeyChar == 13)
            {
                // Single quotes are stripped before anything else, and the cleaned text is written
                // back into the box.
                txtScanBarcode.Text = ExtensionMethod.RemoveSingleQuote(txtScanBarcode.Text);
                // Only the first word counts. A read of "ABC123 X" uses "ABC123", and a box
                // holding only spaces gives an empty array.
                String[] arr = txtScanBarcode.Text.Split(new String[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                // A blank read clears the box and refocuses it without any message.
                if (arr.Length == 0)
                {
                    ClearTexBox();
                }
                else if (!ExtensionMethod.CheckDataConfirmDuplicate(dgvConsignment, arr[0], "ConsignmentNo"))
                {
                    // The duplicate check runs before any lookup, so a consignment already in the
                    // ConsignmentNo column never triggers a database or server call.
                    ScanConsignment(arr[0]);
                }
                else
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบพบรายการซ้ำ " + arr[0]);
                    MessageForm.vMessageOK("กรุณาตรวจสอบ", "พบรายการซ้ำ", arr[0], "แจ้งเตือน", "Yes");
                    ClearTexBox();
                }
            }

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            // The save needs the row count to equal the expected count exactly. With 5 expected
            // and 4 scanned it warns and saves nothing. lblTotal must hold the whole number that
            // the load handler put there.
            if (dgvConsignment.Rows.Count != Convert.ToInt16(lblTotal.Text))
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: จำนวน consignment ไม่ครบตาม booking " + lblBookingNo.Text + " กรุณา scan con ให้ครบถ้วน");
                MessageForm.vMessageOK("จำนวน consignment ไม่ครบตาม booking", lblBookingNo.Text, "กรุณา scan conให้ครบถ้วน", "แจ้งเตือน", "Yes");
            }
            else
            {
                if (!isSave)
                {
                    isSave = true;
                    // DoEvents lets the progress image paint before the blocking save calls that
                    // follow. It also lets queued clicks run, which is why isSave is set first.
                    pictureBoxProgress.Visible = true;
                    Application.DoEvents();

                    string bookingNo = lblBookingNo.Text;
                    // Builds one detail per grid row from the visible ConsignmentNo cell and the
                    // hidden senderName and recipientName cells. Convert.ToString turns a null
                    // cell into an empty string, and the price is always 0.
                    List<ResBookingModelDetail> list = dgvConsignment.Rows.Cast<DataGridViewRow>().Select(s => new ResBookingModelDetail()
                    {
                        consignment = Convert.ToString(s.Cells["ConsignmentNo"].Value),
                        sender_name = Convert.ToString(s.Cells["senderName"].Value),
                        recipient_name = Convert.ToString(s.Cells["recipientName"].Value),
                        price = 0
                    }).ToList();

                    string receiptNo = string.Empty;
                    string msg = string.Empty;

                    // The JalratroGo flag picks the online service over the local database.
                    // ScanConsignment and SaveShipmentToServer switch on the same flag, so a
                    // receipt number made by one path is read back by that same path.
                    if (!ExtensionFeatureSetting.FeatureActive(FeatureNames.JalratroGo))
                    {
                        using (clsDatabase db = new clsDatabase())
                        {
                            // The local save returns the new receipt number. An empty or blank
                            // return means failure, and msg then carries the reason shown to the
                            // operator.
                            receiptNo = db.SaveReceivedFromGrabToDrop(bookingNo, list, ref msg);
                        }

                        if (!string.IsNullOrWhiteSpace(receiptNo))
                        {
                            string printAction = string.Empty, printDescription = string.Empty, con = string.Empty;

                            // Prints the receipt before the booking is marked. A print problem is
                            // passed back only through the ref strings, which are not checked
                            // here, so it does not stop the flow.
                            PrintDropoffReceiptExtension.PrintDropoffReceipt(receiptNo, sProfile.branchId, "Received", ref printAction, ref printDescription, ref con, true);

                            // The booking is marked with the booking number as shown on screen,
                            // without the "GRAB-" prefix.
                            if (SaveBookingExtension.SaveBooking(sProfile.branchId, lblBookingNo.Text))
                            {
                                // A failed send is reported as the receive screen reports a failed
                                // central update; the drop itself stands.
                                if (!SaveShipmentToServer(receiptNo, sProfile.branchId))
                                {
                                    receiptNo.ScanLabelUpdateReceiveError();
                                }
                                _logger.Info(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: นำฝาก " + bookingNo + " สำเร็จ");
                                MessageForm.vMessageOK("นำฝาก", bookingNo, "สำเร็จ", "แจ้งเตือน", "Yes");
                                // SetAlready closes this form, so nothing after this point may
                                // rely on the form's controls.
                                SetAlready();
                            }
                            else
                            {
                                _logger.Error(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: นำฝาก " + bookingNo + " ไม่สำเร็จ " + msg);
                                // The receipt was already saved and printed at this point; only
                                // the booking step failed, and the form stays open with its rows.
                                MessageForm.vMessageOK("นำฝาก", bookingNo, "ไม่สำเร็จ \r\n " + msg, "แจ้งเตือน", "Yes");
                            }
                        }
                        else
                        {
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: บันทึก " + bookingNo + " ไม่สำเร็จ " + msg);
                            MessageForm.vMessageOK("บันทึก", bookingNo, "ไม่สำเร็จ \r\n " + msg, "แจ้งเตือน", "Yes");
                        }

                    }
                    else
                    {
                        List<string> conList = new List<string>();

                        // Fills conList from the grid rows by ref. A false result stops
                        // the save before anything is sent.
                        if (!CheckBoxByConsignmentExtension.CheckBoxByConsignment(dgvConsignment, ref conList))
                        {
                            sound.Sound_SIP_Error2();
                            // This early return skips the shared reset at the end of the handler,
                            // so the flag and progress image are reset here instead.
                            isSave = false;
                            pictureBoxProgress.Visible = false;
                            return;
                        }

                        // Sends the collected consignments in one online call. Only a status code
                        // of exactly "200" counts as success; a null model or a null status is
                        // treated as failure.
                        ResSaveReceivedModel model = SaveReceivedExtension.SaveReceived(conList);

                        if (model != null && model.status != null && model.status.statusCode == "200")
                        {
                            string printAction = "", printDescription = "", con = "";

                            // The receipt number comes from the response head and feeds both the
                            // booking step and SaveShipmentToServer.
                            receiptNo = model.tb_ReceivedDropOffHead.receivedNo;

                            // The online path prints from the whole response model with the "All"
                            // option, not from a receipt number.
                            PrintDropoffReceiptExtension.PrintDropoffReceipt(model, "All", ref printAction, ref printDescription, ref con, true);

                            if (SaveBookingExtension.SaveBooking(sProfile.branchId, lblBookingNo.Text))
                            {
                                if (!SaveShipmentToServer(receiptNo, sProfile.branchId))
                                {
                                    receiptNo.ScanLabelUpdateReceiveError();
                                }
                                SetAlready();
                                // Plays a second success sound after the one in SetAlready, and
                                // the online path shows no success message.
                                sound.Sound_SIP_Success();
                            }
                            else
                            {
                                sound.Sound_SIP_Error2();
                            }
                        }
                        else
                        {
                            sound.Sound_SIP_Error2();
                        }
                    }
                }

                // Runs after both paths and also when the isSave guard skipped the save. This
                // clears the flag so the operator can try again after a failure.
                isSave = false;
                pictureBoxProgress.Visible = false;

                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }
        }

        // ============ Method private
        private void ScanConsignment(String consignmentNo)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");


            // method and serviceCode are never assigned below, so they stay empty when the row is
            // added.
            string bookingNo = string.Empty, method = string.Empty, serviceCode = string.Empty;

            if (!ExtensionFeatureSetting.FeatureActive(FeatureNames.JalratroGo))
            {
                using (clsDatabase clsDB = new clsDatabase())
                {
                    // Only the first matching row's ref_no is used. A consignment with no row
                    // stops here with a "not found" message.
                    using (DataTable dt = clsDB.GetBookingNoFromShipmentDetail(consignmentNo))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            bookingNo = dt.Rows[0]["ref_no"].ToString();
                        }
                        else
                        {
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบ ไม่พบหมายเลข consignment " + consignmentNo);
                            MessageForm.vMessageOK("กรุณาตรวจสอบ", "ไม่พบหมายเลข", " consignment", "แจ้งเตือน", "Yes");
                            ClearTexBox();
                            return;
                        }
                    }
                }
            }
            else
            {
                // Status codes "200" and "201" both count as found. Any other result clears the
                // box and returns without a message from this method.
                ResGetConsignment model = GetConsignmentExtension.GetConsignment(consignmentNo, true);

                if (model != null && model.status != null && (model.status.statusCode == "200" || model.status.statusCode == "201"))
                {
                    bookingNo = model.shipmentDropOff.RefNo;
                }
                else
                {
                    ClearTexBox();
                    return;
                }
            }


            // A found consignment with an empty reference number falls to the "not found" branch
            // below.
            if (!String.IsNullOrWhiteSpace(bookingNo))
            {

                // A plain, case-sensitive string compare with the stripped booking number, so a
                // ref_no that still carries "GRAB-" will not match.
                if (bookingNo != lblBookingNo.Text)
                {

                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบหมายเลข booking " + bookingNo + " not match");
                    MessageForm.vMessageOK("กรุณาตรวจสอบ", "หมายเลข booking", "not match", "แจ้งเตือน", "Yes");
                    ClearTexBox();
                    return;
                }

                // Values fill the columns in grid order. The row number is the count plus one (the
                // first scan is 1), the box count is always "1", and the two empty strings land in
                // the Delete and senderName columns. recipientName stays unset.
                dgvConsignment.Rows.Add(dgvConsignment.Rows.Count + 1, consignmentNo, "1", method, serviceCode);


                dgvConsignment.Refresh();

                // The totals label is refreshed only after a successful add. Nothing here recounts
                // the rows when one is deleted from the grid.
                CalculateTotalShipment();
                ClearTexBox();
            }
            else
            {

                _logger.Error(MethodBase.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบหมายเลข booking " + bookingNo + " not match");
                MessageForm.vMessageOK("กรุณาตรวจสอบ", "หมายเลข booking", "not found", "แจ้งเตือน", "Yes");
                ClearTexBox();
                return;
            }

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");

        }

        /// <summary>
        /// Builds one request holding every shipment on the receipt and sends it. It returns false,
        /// with nothing sent, when the local query finds no rows or when the receipt lookup or any
        /// single consignment lookup fails.
        /// </summary>
        private Boolean SaveShipmentToServer(string receiptNo, string branchId)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            ReqSaveShipmentForGrabModel saveModel;

            // Uses the same flag test as the confirm handler, so the receipt is read back from the
            // same store that wrote it.
            if (!ExtensionFeatureSetting.FeatureActive(FeatureNames.JalratroGo))
            {
                using (clsDatabase clsDB = new clsDatabase())
                {
                    // Reads every shipment row stored under the receipt, one request detail per
                    // row.
                    using (DataTable dt = clsDB.GetShipmentGrabDetail(receiptNo))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            List<ReqSaveShipmentForGrabDetail> mDetailList = new List<ReqSaveShipmentForGrabDetail>();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                var mDetail = new ReqSaveShipmentForGrabDetail()
                                {
                                    consignmentNo = dt.Rows[i]["consignment_no"].ToString(),
                                    senderName = dt.Rows[i]["sender_name"].ToString(),
                                    senderMobile = dt.Rows[i]["sender_mobile1"].ToString(),
                                    recipientName = dt.Rows[i]["recipient_name"].ToString(),
                                    recipientMobile = dt.Rows[i]["recipient_mobile1"].ToString(),
                                    recipientAddress = dt.Rows[i]["recipient_address"].ToString(),
                                    recipientSubdistrict = dt.Rows[i]["recipient_subdistrict"].ToString(),
                                    recipientDistrict = dt.Rows[i]["recipient_district"].ToString(),
                                    recipientProvince = dt.Rows[i]["recipient_province"].ToString(),
                                    recipientZipcode = dt.Rows[i]["recipient_zipcode"].ToString(),
                                    recipientZipcodeId = dt.Rows[i]["recipient_postalcode_id"].ToString(),
                                    price = Convert.ToDouble(dt.Rows[i]["total_amount"].ToString()),
                                    dropoffLocation = dt.Rows[i]["drop_off_location"].ToString(),
                                    receiptDropoffNo = dt.Rows[i]["Received_DropOff_No"].ToString(),
                                    routeCode = dt.Rows[i]["route_code"].ToString(),
                                    linehualRoute = dt.Rows[i]["linehual_route"].ToString(),
                                    dcCode = dt.Rows[i]["dc_code"].ToString(),
                                    dcZone = dt.Rows[i]["dc_zone"].ToString(),
                                    refNo = dt.Rows[i]["ref_no"].ToString(),
                                    serviceCode = dt.Rows[i]["service_code"].ToString()
                                };

                                mDetailList.Add(mDetail);
                            }

                            // The booking number comes from the label, not from the rows' own
                            // ref_no values, which are sent separately in each detail.
                            saveModel = new ReqSaveShipmentForGrabModel()
                            {
                                bookingNo = lblBookingNo.Text,
                                branchId = branchId,
                                shipmentDetail = mDetailList
                            };
                        }
                        else
                        {
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save Error");
                            return false;
                        }
                    }
                }
            }
            else
            {
                ResGetReceipt modelReceipt = GetReceiptExtension.GetReceipt(receiptNo);

                if (modelReceipt != null && modelReceipt.status != null && (modelReceipt.status.statusCode == "200" || modelReceipt.status.statusCode == "201"))
                {
                    List<ReqSaveShipmentForGrabDetail> mDetailList = new List<ReqSaveShipmentForGrabDetail>();

                    // Makes one online consignment lookup per receipt line, so a receipt of 10
                    // items costs 11 calls before the send.
                    foreach (TbReceivedDropOffDetail item in modelReceipt.receiptDetail)
                    {
                        ResGetConsignment modelCon = GetConsignmentExtension.GetConsignment(item.ConsignmentNo, true);

                        if (modelCon != null && modelCon.status != null && (modelCon.status.statusCode == "200" || modelCon.status.statusCode == "201"))
                        {
                            var mDetail = new ReqSaveShipmentForGrabDetail()
                            {
                                consignmentNo = modelCon.shipmentDropOff.ConsignmentNo,
                                senderName = modelCon.shipmentDropOff.SenderName,
                                senderMobile = modelCon.shipmentDropOff.SenderMobile1,
                                recipientName = modelCon.shipmentDropOff.RecipientName,
                                recipientMobile = modelCon.shipmentDropOff.RecipientMobile1,
                                recipientAddress = modelCon.shipmentDropOff.RecipientAddress,
                                recipientSubdistrict = modelCon.shipmentDropOff.RecipientSubdistrict,
                                recipientDistrict = modelCon.shipmentDropOff.RecipientDistrict,
                                recipientProvince = modelCon.shipmentDropOff.RecipientProvince,
                                recipientZipcode = modelCon.shipmentDropOff.RecipientZipcode,
                                recipientZipcodeId = modelCon.shipmentDropOff.RecipientPostalcodeId,
                                price = Convert.ToDouble(modelCon.shipmentDropOff.TotalAmount),
                                dropoffLocation = modelCon.shipmentDropOff.DropOffLoacation,
                                receiptDropoffNo = modelCon.shipmentDropOff.ReceivedNo,
                                routeCode = modelCon.shipmentDropOff.RouteCode,
                                linehualRoute = modelCon.shipmentDropOff.LinehualRoute,
                                dcCode = modelCon.shipmentDropOff.DcCode,
                                dcZone = modelCon.shipmentDropOff.DcZone,
                                refNo = modelCon.shipmentDropOff.RefNo,
                                serviceCode = modelCon.shipmentDropOff.ServiceCode
                            };

                            mDetailList.Add(mDetail);
                        }
                        else
                        {
                            // A single failed lookup drops the whole request: no partial list is
                            // ever sent.
                            return false;
                        }
                    }

                    saveModel = new ReqSaveShipmentForGrabModel()
                    {
                        bookingNo = lblBookingNo.Text,
                        branchId = branchId,
                        shipmentDetail = mDetailList
                    };

                }
                else
                {
                    return false;
                }
            }

            // The result of this one call is the method's return value. A false result makes the
            // caller mark the receipt through ScanLabelUpdateReceiveError.
            var isSuccess = SaveShipmentForGrabExtension.SaveShipmentForGrab(saveModel);

            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|return {isSuccess}");
            return isSuccess;
        }

        /// <summary>
        /// Both totals come from helper methods that read the grid. The label has the form "items:N
        /// boxes:M", for example 3 and 3 after three scans, since each row holds one box.
        /// </summary>
        private void CalculateTotalShipment()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            int total = ExtensionMethod.GetTotalConFromDataGridView(dgvConsignment);
            int totalBox = ExtensionMethod.GetTotalBoxFromDataGridView(dgvConsignment);
            labelTotal.Text = string.Format("จำนวนรายการ:{0} จำนวนกล่อง:{1}", total, totalBox);

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
        private void ClearTexBox()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            txtScanBarcode.Text = "";
            // Keeps focus in the box so that the next scanner read goes straight into it without a
            // click.
            txtScanBarcode.SelectAll();
            txtScanBarcode.Focus();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
        private void SetAlready()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            sound.Sound_SIP_Success();
            // Closes and disposes the instance held in GlobalsForm.vfrmOrderGrab, which is taken
            // to be this form, so the next open creates a fresh one.
            GlobalsForm.vfrmOrderGrab.Close();
            GlobalsForm.vfrmOrderGrab.Dispose();
            // Loads the Grab-to-drop screen into the main window's panel, passing the "NOTSHOW"
            // option.
            GlobalsForm.frmGrabToDropOpen(frmMain.panelMain, "NOTSHOW");

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
    }
}
