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
    /// Tells someone whose mobile number or QR is not a Jalratro Club member so, and gives the
    /// ordinary ticket instead: "B" for 1-5 boxes, "C" for 6 or more, with the same [UseFORM]
    /// switches as on the queue screen.
    /// </summary>
    public partial class frmQueseNotJalratroClub : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmQueseNotJalratroClub()
        {
            InitializeComponent();
        }

        private void frmQueseNotJalratroClub_Load(object sender, EventArgs e)
        {
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Not a Jalratro Club member";
                labelMessage.Text = "You can still take an ordinary queue ticket. How many boxes do you have?";
                btnQueueB.Text = "1-5 boxes";
                btnQueueC.Text = "6 boxes or more";
                btnClose.Text = "Back";
            }
            btnQueueB.Enabled = clsGlobals.uLess5Box;
            btnQueueC.Enabled = clsGlobals.uMore5Box;
        }

        private void btnQueueB_Click(object sender, EventArgs e)
        {
            EventHistoryService.SaveEvent(EventClickNames.Event1BoxName);
            PrintQueue("B");
        }

        private void btnQueueC_Click(object sender, EventArgs e)
        {
            EventHistoryService.SaveEvent(EventClickNames.Event6BoxName);
            PrintQueue("C");
        }

        private void PrintQueue(string qType)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start {qType}");
            btnQueueB.Enabled = btnQueueC.Enabled = false;
            GlobalsForm.showPrintPopup(qType);
            btnClose_Click(this, EventArgs.Empty);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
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
