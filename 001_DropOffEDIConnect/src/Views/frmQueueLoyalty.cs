using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Services.EventHistory;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The queue-ticket screen with Jalratro Club on (OpenForm.OpenActiveForm), for Fastlane,
    /// Easyship and Dropoff all on. frmQueueLoyalty2btn to 5btn are this screen for the other
    /// combinations: the club-member entry and the 1-5 and 6+ box tickets are always there, the
    /// Fastlane, Easyship and Dropoff buttons only for the services that are on. The [UseFORM]
    /// switches uLess5Box, uMore5Box and uELabel disable the 1-5 box, 6+ box and Fastlane
    /// (e-Label) buttons; their places stay, as the "_disabled" button art implies.
    /// </summary>
    public partial class frmQueueLoyalty : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
        int X = 0;// Variable show image loop
        int round = 0;//Variable count loop

        public frmQueueLoyalty()
        {
            InitializeComponent();
        }

        #region Function timer show picture ads
        /// <summary>
        /// As on frmQueue: the next advert every 10th tick, over uAdsCount pictures.
        /// </summary>
        void tm_Tick(object sender, EventArgs e)
        {
            if (clsGlobals.uAdsCount > 0)
            {
                if (X % 10 == 0)
                {
                    pictureBox4.Image = PictureCommon.images[round];
                    round = (round + 1) % clsGlobals.uAdsCount;
                }
                X = (X + 1) % (clsGlobals.uAdsCount * 10);
            }
        }
        #endregion

        #region "Method: Form Event"
        private void frmQueueLoyalty_Load(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Back to Drop off:";
                btnQueueLoyalty.Text = "Jalratro Club member";
                btnQueueB.Text = "1-5 boxes";
                btnQueueC.Text = "6 boxes or more";
            }
            if (clsGlobals.L_Th)
            {
                labelHead.Text = "กลับหน้านำฝากสินค้า :";
                btnQueueLoyalty.Text = "สมาชิก Jalratro Club";
                btnQueueB.Text = "พัสดุ 1-5 กล่อง";
                btnQueueC.Text = "พัสดุ 6 กล่องขึ้นไป";
            }

            btnQueueF.Visible = clsGlobals.uFastlane;
            btnQueueE.Visible = clsGlobals.uEasyship;
            btnQueueD.Visible = clsGlobals.uDropoff;
            btnQueueB.Enabled = clsGlobals.uLess5Box;
            btnQueueC.Enabled = clsGlobals.uMore5Box;
            btnQueueF.Enabled = clsGlobals.uELabel;

            // The buttons shown share the row equally, in the order below.
            Button[] row = new[] { btnQueueB, btnQueueC, btnQueueF, btnQueueE, btnQueueD }.Where(b => b.Visible).ToArray();
            int width = (btnQueueLoyalty.Width - 20 * (row.Length - 1)) / row.Length;
            for (int i = 0; i < row.Length; i++)
            {
                row[i].Bounds = new Rectangle(btnQueueLoyalty.Left + i * (width + 20), row[i].Top, width, row[i].Height);
            }
            pictureBoxProgress.Visible = false;

            // The first advert shows at once, the timer turns to the next ones.
            tm_Tick(this, EventArgs.Empty);
            tm.Interval = clsGlobals.uAdsTimer * 100;
            tm.Tick += new System.EventHandler(tm_Tick);
            tm.Start();
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void frmQueueLoyalty_FormClosed(object sender, FormClosedEventArgs e)
        {
            tm.Stop();
            tm.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            EventHistoryService.SaveEvent(EventClickNames.EventBackName);
            this.Close();
            this.Dispose();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        /// <summary>
        /// A club member gives a mobile number or a member QR next; the ticket follows there.
        /// </summary>
        private void btnQueueLoyalty_Click(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            EventHistoryService.SaveEvent(EventClickNames.EventLoyaltyName);
            this.Close();
            this.Dispose();
            GlobalsForm.frmJalratroClubMobileOpen(frmMain.panelMain);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void btnQueueB_Click(object sender, EventArgs e)
        {
            EventHistoryService.SaveEvent(EventClickNames.Event1BoxName);
            PrintQueue(btnQueueB, "B");
        }

        private void btnQueueC_Click(object sender, EventArgs e)
        {
            EventHistoryService.SaveEvent(EventClickNames.Event6BoxName);
            PrintQueue(btnQueueC, "C");
        }

        /// <summary>
        /// As on frmQueue: more than 5 boxes (OK) takes ticket "C", otherwise (Cancel) "A".
        /// </summary>
        private void btnQueueF_Click(object sender, EventArgs e)
        {
            EventHistoryService.SaveEvent(EventClickNames.EventFastLaneName);
            DialogResult result = new frmPopupYN("F").ShowDialog();
            if (result == DialogResult.OK)
                PrintQueue(btnQueueF, "C");
            else if (result == DialogResult.Cancel)
                PrintQueue(btnQueueF, "A");
        }

        private void btnQueueE_Click(object sender, EventArgs e)
        {
            if (new frmPopupYN("E").ShowDialog() == DialogResult.OK)
                PrintQueue(btnQueueE, "E");
        }

        private void btnQueueD_Click(object sender, EventArgs e)
        {
            EventHistoryService.SaveEvent(EventClickNames.EventDropoffName);
            PrintQueue(btnQueueD, "D");
        }
        #endregion

        /// <summary>
        /// The progress picture sits on the pressed button while the ticket prints and its popup
        /// shows.
        /// </summary>
        private void PrintQueue(Button button, string qType)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start {qType}");
            pictureBoxProgress.Location = new Point(button.Left + (button.Width - pictureBoxProgress.Width) / 2, button.Top + (button.Height - pictureBoxProgress.Height) / 2);
            pictureBoxProgress.Visible = true;
            pictureBoxProgress.BringToFront();
            button.Enabled = false;
            GlobalsForm.showPrintPopup(qType);
            button.Enabled = true;
            pictureBoxProgress.Visible = false;
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
    }
}
