/*
 * Acts as the kiosk's start menu. On load it shows or hides the KF drop-off button from a global
 * flag and applies the current language. The flow buttons log their start and end and open the
 * screen for their flow, most of them after closing this form. The language buttons set two global
 * flags that SetLanguage reads to relabel the controls, so the choice is kept in global state
 * rather than in this form.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Services.EventHistory;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The resting screen of the kiosk: every flow starts here and returns here through
    /// GlobalsForm.frmHomeOpen.
    /// </summary>
    public partial class frmHome : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmHome()
        {
            InitializeComponent();
        }

        private void frmHome_Load(object sender, EventArgs e)
        {
            // The KF button appears only when clsGlobals.uKF is set, and the flag is read once, at
            // load.
            btnDropOffKF.Visible = clsGlobals.uKF;
            SetLanguage();
        }

        private void SetLanguage()
        {
            // The two checks are independent. If neither flag is set, the Thai texts from the
            // designer stay; if both were set, Thai would win because it is applied last.
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Welcome";
                btnDropOff.Text = "Drop off a parcel";
                btnQueue.Text = "Take a queue ticket";
                btnDropOffKF.Text = "Jalratro Friends drop off";
                btnSelfDrop.Text = "Drop recorded parcels";
                btnStaff.Text = "Staff";
            }
            if (clsGlobals.L_Th)
            {
                labelHead.Text = "ยินดีต้อนรับ";
                btnDropOff.Text = "ส่งพัสดุ";
                btnQueue.Text = "รับบัตรคิว";
                btnDropOffKF.Text = "นำส่งพัสดุ Jalratro Friends";
                btnSelfDrop.Text = "นำฝากพัสดุที่บันทึกไว้";
                btnStaff.Text = "เจ้าหน้าที่";
            }
        }

        private void btnDropOff_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            GlobalsForm.frmDropOffOpen();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnQueue_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            this.Close();
            // The OpenForm helper is disposed as soon as OpenActiveForm returns.
            using (OpenForm openForm = new OpenForm())
            {
                openForm.OpenActiveForm();
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnDropOffKF_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            // The click is recorded in the event history before navigation.
            EventHistoryService.SaveEvent(EventClickNames.EventKfKioskName);
            this.Close();
            GlobalsForm.frmDropOffKFOpen(frmMain.panelMain);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnSelfDrop_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            this.Close();
            GlobalsForm.frmDropOffOpen(frmMain.panelMain);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnStaff_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            this.Close();
            GlobalsForm.frmLoginOpen(frmMain.panelMain);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // Both flags are set from which button was pressed, so after a click exactly one of
            // them is true and the other is cleared.
            clsGlobals.L_Th = sender == btnThai;
            clsGlobals.L_En = sender == btnEnglish;
            SetLanguage();
        }
    }
}
