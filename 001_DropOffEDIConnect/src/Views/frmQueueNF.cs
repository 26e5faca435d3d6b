/*
 * Runs a two-button queue screen under a rotating advert. Load picks English or Thai text and
 * button images, hides both loading spinners, shows the first advert and starts the timer, and
 * tm_Tick then moves the advert on using the counters X, xMax and round. Each ticket button asks
 * QueueBox for a ticket and stays disabled for two seconds. Both btnClose and FormClosed stop and
 * dispose the timer, and btnClose also returns to the home screen.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Properties;
using DropOff_EDI_Connect.Queue;
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The queue-ticket screen when neither Fastlane nor Easyship is on: frmQueue with only its
    /// "A" and "B" ticket buttons, and the same advert rotation.
    /// </summary>
    public partial class frmQueueNF : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Once Load starts it, it ticks every uAdsTimer * 100 ms, and ten ticks make one advert,
        /// so each advert shows for uAdsTimer seconds; for example, uAdsTimer 5 gives 500 ms ticks
        /// and 5 s per advert.
        /// </summary>
        System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
        int X = 0;// Variable show image loop
        int xMax = 0;// Variable check round loop
        /// <summary>
        /// Index in PictureCommon.images of the next advert to show; it wraps to 0 after the last
        /// one.
        /// </summary>
        int round = 0;//Variable count loop

        public frmQueueNF()
        {
            InitializeComponent();
        }

        #region Function timer show picture ads
        void tm_Tick(object sender, EventArgs e)
        {
            // With no adverts there is nothing to show, and this guard also keeps the division
            // below from dividing by zero.
            if (clsGlobals.uAdsCount > 0)
            {
                // This is always 10, because Load sets xMax to uAdsCount * 10. With 3 adverts and
                // xMax 30, the advert changes at X = 0, 10, 20 and 30; at 30, X is reset and then
                // becomes 1, so later cycles change at 10, 20 and 30.
                int ticksPerPicture = xMax / clsGlobals.uAdsCount;
                if (X % ticksPerPicture == 0)
                {
                    pictureBox4.Image = PictureCommon.images[round];
                    round = round + 1;
                    if (round == clsGlobals.uAdsCount)
                        round = 0;
                }
                if (X == xMax)
                {
                    X = 0;
                }
                X = X + 1;
            }
        }
        #endregion

        #region "Method: Form Event"
        private void frmQueueNF_Load(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            xMax = clsGlobals.uAdsCount * 10;
            // If both language flags are set, the Thai block runs last and its text and images
            // win; if neither is set, the designer's Thai defaults stay.
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Back to Drop off:";
                btnQueueA.BackgroundImage = Resources.E_QQ1_5;
                btnQueueB.BackgroundImage = Resources.E_QQ6;
            }
            if (clsGlobals.L_Th)
            {
                labelHead.Text = "กลับหน้านำฝากสินค้า :";
                btnQueueA.BackgroundImage = Resources.QQ1_5;
                btnQueueB.BackgroundImage = Resources.QQ6;
            }
            // The spinners sit over the ticket buttons and show only during a ticket request's
            // two-second hold.
            pictureBoxProgressQA.Visible = false;
            pictureBoxProgressQB.Visible = false;

            // The first advert switched on, as frmQueue picks it; the timer takes over from there.
            if (clsGlobals.uAdsCount > 0)
            {
                pictureBox4.Image = PictureCommon.images[0];
            }
            tm.Interval = clsGlobals.uAdsTimer * 100;
            tm.Tick += new System.EventHandler(tm_Tick);
            tm.Start();
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // The timer is stopped and disposed before the global instance is closed, so no tick
            // changes the advert on the closing form.
            X = 0;
            tm.Stop();
            tm.Dispose();
            GlobalsForm.vfrmQueueNF.Close();
            GlobalsForm.vfrmQueueNF.Dispose();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private async void btnQueueA_Click(object sender, EventArgs e)
        {
            _logger.Info($"{nameof(btnQueueA_Click)}|Start");
            // The button stays disabled and the spinner stays shown for two seconds after
            // GetQueueBox returns, so taps in that window are ignored; awaiting the delay keeps
            // the UI thread free, including for the advert timer.
            pictureBoxProgressQA.Visible = true;
            btnQueueA.Enabled = false;
            QueueBox.GetQueueBox("A");
            await Task.Delay((int)(TimeSpan.FromSeconds(2).TotalMilliseconds));
            btnQueueA.Enabled = true;
            pictureBoxProgressQA.Visible = false;
            _logger.Info($"{nameof(btnQueueA_Click)}|End");
        }

        private async void btnQueueB_Click(object sender, EventArgs e)
        {
            _logger.Info($"{nameof(btnQueueB_Click)}|Start");
            pictureBoxProgressQB.Visible = true;
            btnQueueB.Enabled = false;
            // Same steps as ticket A, with queue "B".
            QueueBox.GetQueueBox("B");
            await Task.Delay((int)(TimeSpan.FromSeconds(2).TotalMilliseconds));
            btnQueueB.Enabled = true;
            pictureBoxProgressQB.Visible = false;
            _logger.Info($"{nameof(btnQueueB_Click)}|End");
        }

        /// <summary>
        /// Covers closes that do not go through btnClose, so the timer does not keep ticking after
        /// the form is gone.
        /// </summary>
        private void frmQueueNF_FormClosed(object sender, FormClosedEventArgs e)
        {
            X = 0;
            tm.Stop();
            tm.Dispose();
        }
        #endregion
    }
}
