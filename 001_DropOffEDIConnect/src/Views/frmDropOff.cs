/*
 * Lists the pending shipments of the current user in a grid and, on confirm, saves them as
 * received and prints one drop-off receipt. The JalratroGo feature flag picks the data path for
 * both steps. When it is off, the local clsDatabase queries are used; when it is on, the branch's
 * temp-shipment call and SaveReceivedExtension are used. Load fills conList, and Confirm checks
 * and sends that list, so Confirm depends on Load having run. Results are shown by sound and by
 * messages on labelTotal.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Sound;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// Receives in one step the temporary shipments recorded for this counter's user
    /// (MasterData.sUser) outside this program, and prints their drop-off receipt.
    /// </summary>
    public partial class frmDropOff : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly SoundHelper sound = new SoundHelper();
        /// <summary>
        /// Consignment numbers shown in the grid. An empty list means there is nothing to confirm.
        /// Each Load replaces the list instead of adding to it.
        /// </summary>
        private List<string> conList = new List<string>();

        public frmDropOff()
        {
            InitializeComponent();
        }

        private void frmDropOff_Load(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            // Totals stay 0 when there are no rows or when the service returns nothing.
            int totalCon = 0;
            int totalBox = 0;
            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
            {
                using (clsDatabase db = new clsDatabase())
                {
                    DataTable dt = db.GetTotalPackageConsignment();
                    dgvShipment.DataSource = dt;
                    // This path keeps one entry per row and does not remove duplicate consignment
                    // numbers, unlike the feature path below, which uses Distinct.
                    conList = dt.Rows.Cast<DataRow>().Select(r => r["consignmentNo"].ToString()).ToList();
                    // The totals query sums over no rows to NULL, so it is asked only when there are rows.
                    if (conList.Count > 0)
                    {
                        MasterData.TotalShipment total = db.GetTotalShipment();
                        totalCon = total.totalCon;
                        totalBox = total.totalBox;
                    }
                }
            }
            else
            {
                // sProfile and sUser are dereferenced without checks. A null temp response falls
                // back to an empty grid and zero totals.
                ResSaveTempShipmentModel temp = MasterData.sProfile.branchId.GetTempShipmentDetail(MasterData.sUser.userId);
                List<ResSaveTempShipmentDetail> detail = temp?.shipmentDetail ?? new List<ResSaveTempShipmentDetail>();
                dgvShipment.DataSource = detail;
                // Distinct keeps one number per consignment when several detail rows share it.
                conList = detail.Select(d => d.consignmentNo).Distinct().ToList();
                totalCon = temp?.totalCon ?? 0;
                totalBox = temp?.totalBox ?? 0;
            }
            labelTotal.TotalCon(totalCon, totalBox);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                // Confirming an empty list saves nothing and leaves the form open.
                if (conList.Count == 0)
                {
                    labelTotal.PrintReceivedCountZero();
                    return;
                }
                // The print calls fill these through ref. A non-empty action afterwards triggers
                // the message box below.
                string action = "";
                string description = "";
                string con = "";
                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    string receivedNo;
                    using (clsDatabase db = new clsDatabase())
                    {
                        // False when some of the consignments already have received packages.
                        if (!db.CheckShipmentExist())
                        {
                            sound.Sound_SIP_Error();
                            MessageForm.vMessageOK("มีข้อมูลในระบบแล้ว", "กรุณาติดต่อเจ้าหน้าที่", "", "Received", "Yes");
                            return;
                        }
                        receivedNo = db.SaveReceived();
                    }
                    // Both "" and "500" count as save failures. Any other value is used as the
                    // receipt number.
                    if (receivedNo == "" || receivedNo == "500")
                    {
                        sound.Sound_SIP_Error();
                        labelTotal.SaveReceivedError();
                        return;
                    }
                    // The receipt is still printed when this update check fails. The extra error
                    // handling runs only when clsGlobals.L_Th is also true.
                    if (!DropOffExtension.CheckUpdateReceived(receivedNo) && clsGlobals.L_Th)
                    {
                        receivedNo.ScanLabelUpdateReceiveError();
                    }
                    sound.Sound_SIP_Success();
                    // Printing runs after the database block has been disposed, and it uses the
                    // branch id from sProfile.
                    receivedNo.PrintDropoffReceipt(MasterData.sProfile.branchId, "Received", ref action, ref description, ref con, true);
                }
                else
                {
                    ResSaveReceivedModel resSaveReceived = SaveReceivedExtension.SaveReceived(conList);
                    // Only status code "200" counts as success. A null response and a null status
                    // both take the same error path.
                    if (resSaveReceived == null || resSaveReceived.status == null || resSaveReceived.status.statusCode != "200")
                    {
                        sound.Sound_SIP_Error();
                        labelTotal.SaveReceivedError();
                        return;
                    }
                    sound.Sound_SIP_Success();
                    resSaveReceived.PrintDropoffReceipt("All", ref action, ref description, ref con, true);
                }
                if (action != "")
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Receive: " + action + " " + description + " " + con);
                    MessageForm.vMessageOK(action, description, con, "Print Receive");
                }
                // The form closes and the home view opens only after a save that passed every
                // check. The error returns above leave the form on screen.
                this.Close();
                GlobalsForm.frmHomeOpen(frmMain.panelMain);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and this catch shows nothing to the user.
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Leaves without saving. conList is discarded together with the form.
            this.Close();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
        }
    }
}
