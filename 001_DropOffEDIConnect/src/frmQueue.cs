/*
 * Runs a kiosk screen with three or four queue-ticket buttons and a rotating ad picture. Load
 * picks Thai or English button images and lays out the buttons from the uEasyship and uFastlane
 * flags. It then picks a first ad picture and starts the WinForms timer tm, whose ticks cycle
 * through PictureCommon.images. Each queue handler asks QueueBox.GetQueueBox for a ticket with a
 * letter, shows that button's progress picture and disables the button for 2 s; the F and E
 * buttons first ask through frmPopupYN. Closing by btnClose or by the form's own events stops and
 * disposes both timers.
 */
using DropOff_EDI_Connect.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using DropOff_EDI_Connect.Properties;
using DropOff_EDI_Connect.Queue;
using DropOff_EDI_Connect.Log;
using System.Reflection;

namespace DropOff_EDI_Connect
{

    public partial class frmQueue : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Drives the ad rotation; its interval and Tick handler are set only in frmQueue_Load.
        /// </summary>
        System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer();
        bool IsClick = false;//Check click queue
        int X = 0;// Variable show image loop
        int xMax = 0;// Variable check round loop
        /// <summary>
        /// Index into PictureCommon.images of the next picture to show; it runs 0 to uAdsCount - 1.
        /// </summary>
        int round = 0;//Variable count loop
        System.Windows.Forms.Timer tmDropDefault = new System.Windows.Forms.Timer();
        int XDropDefault = 0;
        public frmQueue()
        {
            InitializeComponent();
        }
        #region Function timer show picture ads
        void tm_Tick(object sender, EventArgs e)
        {
            // With no ads the tick does nothing, but the timer keeps running.
            if (clsGlobals.uAdsCount > 0)
            {
                //Check max and select for display picture
                // xMax is always uAdsCount * 10 from Load, so ticksPerPicture is 10 and the picture
                // changes every 10th tick. The uAdsCount > 0 check above keeps this division from
                // hitting zero.
                int ticksPerPicture = xMax / clsGlobals.uAdsCount;
                //Check picture
                if (X % ticksPerPicture == 0)
                {
                    // Worked example with uAdsCount 3: xMax is 30, so pictures 0, 1 and 2 show at
                    // X = 0, 10 and 20, and picture 0 again at X = 30. The first tick, with X = 0,
                    // replaces the picture chosen in Load at once.
                    pictureBox4.Image = PictureCommon.images[round];
                    round = round + 1;
                    //Check round loop is max count picture => round = 0
                    if (round == clsGlobals.uAdsCount)
                        round = 0;
                }
                //Check X loop is max => X = 0
                if (X == xMax)
                {
                    // xMax is a multiple of ticksPerPicture, so a picture has just been shown at
                    // this point. X restarts at 1 on the next tick, which keeps the 10-tick spacing
                    // across the wrap.
                    X = 0;
                }
                X = X + 1;
            }
        }
        #endregion
        #region Method: Prevent flickering
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the window and all its child controls in
                // one off-screen pass, so ad changes and button toggles don't flash; OR keeps the
                // base styles.
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return handleParam;
            }
        }
        #endregion
        #region "Method: Form Event"
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Stops and disposes both timers before closing. Close then raises FormClosing and
            // FormClosed, which run the same teardown again.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            X = 0;
            tm.Stop();
            tm.Dispose();

            XDropDefault = 0;
            tmDropDefault.Stop();
            tmDropDefault.Dispose();

            // Closes the instance held in GlobalsForm.vfrmQueue rather than this, then shows the
            // home form inside frmMain.panelMain.
            GlobalsForm.vfrmQueue.Close();
            GlobalsForm.vfrmQueue.Dispose();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
        /// <summary>
        /// Requests a ticket for queue "A"; progress picture QA belongs to this button.
        /// </summary>
        private async void btnQueueA_Click(object sender, EventArgs e)
        {
            _logger.Info($"{nameof(btnQueueA_Click)}|Start");
           
            pictureBoxProgressQA.Visible = true;
            btnQueueA.Enabled = false; 
            QueueBox.GetQueueBox("A");
            IsClick = true;
            // The button stays disabled and the progress picture stays up for 2 s after the ticket
            // request. The wait does not block this thread: the picture paints, and taps on the
            // disabled button are dropped instead of issuing more tickets afterwards.
            await Task.Delay((int)(TimeSpan.FromSeconds(2).TotalMilliseconds));
            btnQueueA.Enabled = true;
            pictureBoxProgressQA.Visible = false;
            _logger.Info($"{nameof(btnQueueA_Click)}|End");
        }
        /// <summary>
        /// Same flow as btnQueueA_Click for queue "B" with progress picture QB, including the 2 s
        /// hold.
        /// </summary>
        private async void btnQueueB_Click(object sender, EventArgs e)
        {
            _logger.Info($"{nameof(btnQueueB_Click)}|Start");
           
            pictureBoxProgressQB.Visible = true;
            btnQueueB.Enabled = false;
            QueueBox.GetQueueBox("B");
            IsClick = true;
            await Task.Delay((int)(TimeSpan.FromSeconds(2).TotalMilliseconds));
            btnQueueB.Enabled = true;
            pictureBoxProgressQB.Visible = false;
            _logger.Info($"{nameof(btnQueueB_Click)}|End");
        }
        private void frmQueue_Load(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            
            // Total ticks in one ad cycle, 10 per picture, e.g. 4 ads give 40.
            xMax = clsGlobals.uAdsCount * 10;

            if (clsGlobals.L_En)
            {
                labelHead.Text = "Back to Drop off:";

                btnQueueA.BackgroundImage = Resources.E_QQ1_5;
                btnQueueB.BackgroundImage = Resources.E_QQ6;
                btnQueueF.BackgroundImage = Resources.E_QQF;
                btnQueueE.BackgroundImage = Resources.easyship_01;


            }
            // Runs after the English check, so if both language flags are set the Thai images win.
            // If neither is set, the designer's Thai text and images stay.
            if (clsGlobals.L_Th)
            {
                labelHead.Text = "กลับหน้านำฝากสินค้า :";

                btnQueueA.BackgroundImage = Resources.QQ1_5;
                btnQueueB.BackgroundImage = Resources.QQ6;
                btnQueueF.BackgroundImage = Resources.QQ_FT;
                btnQueueE.BackgroundImage = Resources.easyship_01;
            }
            #region "Set button and progress picture size,location."
            // Both services: four buttons of 177x210 in one row at y 135, the same values the
            // designer sets. If neither flag is set, no branch runs and the designer's four-button
            // layout stays as it is.
            if (clsGlobals.uEasyship && clsGlobals.uFastlane)
            {
                btnQueueA.Size = new Size(177, 210);
                btnQueueB.Size = new Size(177, 210);
                btnQueueF.Size = new Size(177, 210);
                btnQueueE.Size = new Size(177, 210);

                pictureBoxProgressQA.Size = new Size(65, 65);
                pictureBoxProgressQB.Size = new Size(65, 65);
                pictureBoxProgressQC.Size = new Size(65, 65);
                pictureBoxProgressQD.Size = new Size(65, 65);

                btnQueueA.Location = new Point(532, 135);
                btnQueueB.Location = new Point(750, 135);
                btnQueueF.Location = new Point(316, 135);
                btnQueueE.Location = new Point(88, 135);
           

                pictureBoxProgressQA.Location = new Point(593, 218);
                pictureBoxProgressQB.Location = new Point(804, 218);
                pictureBoxProgressQC.Location = new Point(368, 218);
                pictureBoxProgressQD.Location = new Point(140, 218);
            }
            else
            {
                // Fastlane only: button E and its progress picture are hidden. The other three
                // grow to 240x280, with F in the leftmost slot at x 71.
                if(clsGlobals.uFastlane)
                {
                    btnQueueE.Enabled = false;
                    btnQueueE.Visible = false;

                    pictureBoxProgressQD.Enabled = false;
                    pictureBoxProgressQD.Visible = false;  

                    btnQueueA.Size = new Size(240, 280);
                    btnQueueB.Size = new Size(240, 280);
                    btnQueueF.Size = new Size(240, 280);

                    pictureBoxProgressQA.Size = new Size(100, 100);
                    pictureBoxProgressQB.Size = new Size(100, 100);
                    pictureBoxProgressQC.Size = new Size(100, 100);

                    btnQueueA.Location = new Point(384, 88);
                    btnQueueB.Location = new Point(700, 88);
                    btnQueueF.Location = new Point(71, 88);
                  

                    pictureBoxProgressQA.Location = new Point(450,243);
                    pictureBoxProgressQB.Location = new Point(770, 243);
                    pictureBoxProgressQC.Location = new Point(137, 243);
                }
                else if(clsGlobals.uEasyship)
                {
                    btnQueueF.Enabled = false;
                    btnQueueF.Visible = false;

                    pictureBoxProgressQC.Enabled = false;
                    pictureBoxProgressQC.Visible = false;

                    btnQueueA.Size =  new Size(240, 280);
                    btnQueueB.Size = new Size(240, 280);
                    btnQueueE.Size = new Size(240, 280);

                    pictureBoxProgressQA.Size = new Size(100, 100);
                    pictureBoxProgressQB.Size = new Size(100, 100);
                    pictureBoxProgressQD.Size = new Size(100, 100);

                    btnQueueA.Location = new Point(384, 88);
                    btnQueueB.Location = new Point(700, 88);
                    btnQueueE.Location = new Point(71, 88);

                    pictureBoxProgressQA.Location = new Point(450, 243);
                    pictureBoxProgressQB.Location = new Point(770, 243);
                    pictureBoxProgressQD.Location = new Point(137, 243);
                }
                
            }
            #endregion
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            WindowState = FormWindowState.Maximized;

            // Setting TopMost true and then false raises the window above other windows once
            // without keeping it pinned on top.
            Activate();
            TopMost = true;
            Focus();
            BringToFront();
            TopMost = false;

            // The designer leaves these pictures visible, so they are hidden here until a button
            // press shows one.
            pictureBoxProgressQA.Visible = false;
            pictureBoxProgressQB.Visible = false;
            pictureBoxProgressQC.Visible = false;
            pictureBoxProgressQD.Visible = false;

            #region "Show ads ver.02"
            // The checks run in order and each overwrites the last, so when several flags are set
            // the LINEPay picture wins. It shows only until the first timer tick when uAdsCount >
            // 0.
            if (clsGlobals.uAds05)
            {

                pictureBox4.Image = PictureCommon.picture_promote_ke05;
            }
            if (clsGlobals.uAds04)
            {

                pictureBox4.Image = PictureCommon.picture_promote_ke04;
            }
            if (clsGlobals.uAds03)
            {

                pictureBox4.Image = PictureCommon.picture_promote_ke03;
            }
            if (clsGlobals.uAdsRTSPFAM)
            {

                pictureBox4.Image = PictureCommon.picture_promote_ke02;

            }
            if (clsGlobals.uAdsLINEPay)
            {
                pictureBox4.Image = PictureCommon.picture_promote_ke01;
            }
            // Interval is uAdsTimer * 100 ms. With a picture change every 10 ticks, uAdsTimer 5
            // gives 500 ms ticks and a new picture every 5 s.
            tm.Interval = clsGlobals.uAdsTimer * 100;
            tm.Tick += new System.EventHandler(tm_Tick);
            tm.Start();
            #endregion
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
        #endregion
        private async void btnQueueF_Click(object sender, EventArgs e)
        {
            _logger.Info($"{nameof(btnQueueF_Click)}|Start");
            // ShowDialog does not dispose the modal popup when it closes, so it is disposed as
            // soon as its result is read.
            frmPopupYN frmp = new frmPopupYN("F");
            // ShowDialog
            DialogResult result = frmp.ShowDialog();
            frmp.Dispose();
            //OK
            if (result == DialogResult.OK)
            {
               
                // OK issues a ticket for queue "C", not "F", and uses progress picture QC.
                pictureBoxProgressQC.Visible = true;
               btnQueueF.Enabled = false;
                IsClick = true;
                QueueBox.GetQueueBox("C");
                await Task.Delay((int)(TimeSpan.FromSeconds(2).TotalMilliseconds));
                pictureBoxProgressQC.Visible = false;
                btnQueueF.Enabled = true;
            }
            //Cancel
            else if (result == DialogResult.Cancel)
            {
               
                    // Cancel issues a queue "A" ticket exactly as btnQueueA_Click does, holding
                    // button A and picture QA for 2 s. Any other dialog result issues nothing.
                    pictureBoxProgressQA.Visible = true;
                   btnQueueA.Enabled = false;
                    IsClick = true;
                    QueueBox.GetQueueBox("A");
                    await Task.Delay((int)(TimeSpan.FromSeconds(2).TotalMilliseconds));
                    btnQueueA.Enabled = true;
                    pictureBoxProgressQA.Visible = false;

            }

            _logger.Info($"{nameof(btnQueueF_Click)}|End");
        }
        private async void btnQueueE_Click(object sender, EventArgs e)
        {
            _logger.Info($"{nameof(btnQueueE_Click)}|Start");
            //New instance Form 
            frmPopupYN frmp = new frmPopupYN("E");
            // ShowDialog
            DialogResult result = frmp.ShowDialog();
            frmp.Dispose();
            //OK
            if (result == DialogResult.OK)
            {

                // Only OK issues an "E" ticket, shown with progress picture QD. There is no Cancel
                // branch, so every other result issues nothing.
                pictureBoxProgressQD.Visible = true;
                btnQueueE.Enabled = false;
                IsClick = true;
                QueueBox.GetQueueBox("E");
                await Task.Delay((int)(TimeSpan.FromSeconds(2).TotalMilliseconds));
                pictureBoxProgressQD.Visible = false;
                btnQueueE.Enabled = true;

            }
            _logger.Info($"{nameof(btnQueueE_Click)}|End");
        }
        /// <summary>
        /// Runs after FormClosing and repeats its teardown on timers that are already stopped and
        /// disposed.
        /// </summary>
        private void frmQueue_FormClosed(object sender, FormClosedEventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            X = 0;
            tm.Stop();
            tm.Dispose();

            XDropDefault = 0;
            tmDropDefault.Stop();
            tmDropDefault.Dispose();
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
        /// <summary>
        /// Stops the ad timer before the form's controls go away, so no tick sets pictureBox4.Image
        /// during shutdown.
        /// </summary>
        private void frmQueue_FormClosing(object sender, FormClosingEventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            X = 0;
            tm.Stop();
            tm.Dispose();

            XDropDefault = 0;
            tmDropDefault.Stop();
            tmDropDefault.Dispose();
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        private void frmQueue_Shown(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // Sleep(0) only gives up the rest of the UI thread's time slice. Apart from this the
            // handler only logs.
            Thread.Sleep(0);
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
    }
}
