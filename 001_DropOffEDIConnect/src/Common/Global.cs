/*
 * Creates and shows the application's screens and message boxes from one static place. GlobalsForm
 * keeps one static Form field per screen. Each Open method builds a fresh form, turns it into a
 * borderless child that fills the given Panel, and overwrites that field. showPrintPopup,
 * showCallCenter, frmShortcutOpen and the parameterless frmDropOffOpen open fixed-size modal
 * dialogs instead. MessageForm shows each popup message form modally, disposes it, turns its
 * DialogResult into the value callers test, and logs the start and the result through one shared
 * file logger.
 */
using System.Reflection;
using System.Windows.Forms;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Views;

namespace DropOff_EDI_Connect.Common
{
    /// <summary>
    /// Most embedding methods run the same steps: create the form, set MdiParent to
    /// Form.ActiveForm, set TopLevel to false, add it to the panel, Show it, apply no border,
    /// Dock.Fill and Maximized, then Activate. These methods never remove or dispose the panel's
    /// earlier children or the form the field held before. A second call therefore stacks another
    /// instance in the panel.
    /// </summary>
    public static class GlobalsForm
    {
        /// <summary>
        /// There is one public mutable field per screen, and each holds the instance created by the
        /// latest call that writes it. vfrmDropOff is written by both frmDropOffOpen overloads, and
        /// vfrmDropOffKF by both KF open methods, so the last call decides which object each field
        /// refers to.
        /// </summary>
        public static Form vfrmDropOff;
        public static Form vfrmLogin;
        public static Form vfrmHome;
        public static Form vfrmOrder;
        public static Form vfrmQueue;
        public static Form vfrmQueueNF;
        public static Form vfrmSetting;
        public static Form vfrmLoginSetUp;
        public static Form vfrmMainMenu;
        public static Form vfrmCanceledCon;
        public static Form vfrmReprint;
        public static Form vfrmResendReceivedDetail;
        public static Form vfrmGrabToDrop;
        public static Form vfrmDropOffKF;
        public static Form vfrmOrderGrab;
        public static Form vfrmPrintPopup;
        public static Form vfrmShowCallCenter;
        public static Form vfrmQueueLoyalty;
        public static Form vfrmQueueLoyalty2btn;
        public static Form vfrmQueueLoyalty3btn;
        public static Form vfrmQueueLoyalty4btn;
        public static Form vfrmQueueLoyalty5btn;
        public static Form vfrmFindJalratroClub;
        public static Form vfrmJalratroClubQRCode;
        public static Form vfrmJalratroClubMobile;
        public static Form vfrmNotJalratroClub;
        public static Form vfrmLoyaltyValidate;
        public static Form vfrmKeyboardV2;
        public static Form vfrmShortcut;

        /// <summary>
        /// The other loyalty queue methods differ from this one only in the form class they create
        /// and the field they write.
        /// </summary>
        public static void frmQueueLoyaltyOpen(Panel panel)
        {
            vfrmQueueLoyalty = new Views.frmQueueLoyalty();
            // Form.ActiveForm is read at call time, so the parent is whichever form has focus at
            // that moment. WinForms accepts it only if it is null or an MDI container; any other
            // form makes the MdiParent setter throw ArgumentException.
            vfrmQueueLoyalty.MdiParent = Form.ActiveForm;
            // The five loyalty queue screens (frmQueueLoyalty and the 2btn to 5btn variants) share
            // this back colour. frmQueueOpen and frmQueueNFOpen use a second colour, and every
            // other screen keeps its designer colour.
            vfrmQueueLoyalty.BackColor = System.Drawing.Color.FromArgb(255, 138, 67);
            // TopLevel must be false before the form goes into panel.Controls, because WinForms
            // refuses to add a top-level form as a child control and throws ArgumentException.
            vfrmQueueLoyalty.TopLevel = false;
            // panel is dereferenced here without a null check, as in every embedding method except
            // frmLoginOpen and frmSettingOpen, so a null panel throws NullReferenceException.
            panel.Controls.Add(vfrmQueueLoyalty);
            vfrmQueueLoyalty.Show();
            // Border, dock and maximize are applied after Show, so the form first appears with its
            // designer settings and is then refitted to fill the panel. Only frmHomeOpen sets them
            // before Show.
            vfrmQueueLoyalty.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmQueueLoyalty.Dock = DockStyle.Fill;
            vfrmQueueLoyalty.WindowState = FormWindowState.Maximized;
            vfrmQueueLoyalty.Activate();
        }
        /// <summary>
        /// tag defaults to an empty string and is copied into Tag before Show, so the value is
        /// already in place while the form loads.
        /// </summary>
        public static void frmLoginOpen(Panel panel, string tag = "")
        {
            vfrmLogin = new Views.frmLogin();
            vfrmLogin.MdiParent = Form.ActiveForm;
            vfrmLogin.TopLevel = false;
            vfrmLogin.Tag = tag;
            // With a null panel the form is still created, stored in vfrmLogin and shown, but it
            // is not added to any panel.
            if (panel != null) panel.Controls.Add(vfrmLogin);
            vfrmLogin.Show();
            vfrmLogin.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmLogin.Dock = DockStyle.Fill;
            vfrmLogin.WindowState = FormWindowState.Maximized;
            vfrmLogin.Activate();
        }

        public static void frmSettingOpen(Panel panel)
        {
            vfrmSetting = new frmSetting();
            vfrmSetting.MdiParent = Form.ActiveForm;
            vfrmSetting.TopLevel = false;
            // The null-panel handling is the same as in frmLoginOpen: the form is created, stored
            // and shown, just not placed in a panel.
            if (panel != null)
            {
                panel.Controls.Add(vfrmSetting);
            }
            vfrmSetting.Show();
            vfrmSetting.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmSetting.Dock = DockStyle.Fill;
            vfrmSetting.WindowState = FormWindowState.Maximized;
            vfrmSetting.Activate();
        }

        public static void frmMainMenuOpen(Panel panel)
        {
            vfrmMainMenu = new Views.frmMainMenu();
            vfrmMainMenu.MdiParent = Form.ActiveForm;
            vfrmMainMenu.TopLevel = false;
            panel.Controls.Add(vfrmMainMenu);
            vfrmMainMenu.Show();
            vfrmMainMenu.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmMainMenu.Dock = DockStyle.Fill;
            vfrmMainMenu.WindowState = FormWindowState.Maximized;
            vfrmMainMenu.Activate();
        }
        public static void frmHomeOpen(Panel panel)
        {
            // frmMain.HideContact runs before the home screen is built; the parameterless
            // frmDropOffOpen calls frmMain.ShowContact instead.
            frmMain.HideContact();

            vfrmHome = new DropOff_EDI_Connect.Views.frmHome();
            vfrmHome.MdiParent = Form.ActiveForm;
            vfrmHome.TopLevel = false;
            panel.Controls.Add(vfrmHome);
            vfrmHome.StartPosition = FormStartPosition.CenterParent;
            vfrmHome.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmHome.Dock = DockStyle.Fill;
            vfrmHome.WindowState = FormWindowState.Maximized;
            // Show comes after Dock and Maximized here, so the form is displayed already
            // borderless and filling the panel.
            vfrmHome.Show();
            vfrmHome.Activate();
        }
        public static void frmQueueLoyalty2btnOpen(Panel panel)
        {
            vfrmQueueLoyalty2btn = new Views.frmQueueLoyalty2btn();
            vfrmQueueLoyalty2btn.MdiParent = Form.ActiveForm;
            vfrmQueueLoyalty2btn.BackColor = System.Drawing.Color.FromArgb(255, 138, 67);
            vfrmQueueLoyalty2btn.TopLevel = false;
            panel.Controls.Add(vfrmQueueLoyalty2btn);
            vfrmQueueLoyalty2btn.Show();
            vfrmQueueLoyalty2btn.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmQueueLoyalty2btn.Dock = DockStyle.Fill;
            vfrmQueueLoyalty2btn.WindowState = FormWindowState.Maximized;
            vfrmQueueLoyalty2btn.Activate();
        }
        public static void frmQueueLoyalty3btnOpen(Panel panel)
        {
            vfrmQueueLoyalty3btn = new Views.frmQueueLoyalty3btn();
            vfrmQueueLoyalty3btn.MdiParent = Form.ActiveForm;
            vfrmQueueLoyalty3btn.BackColor = System.Drawing.Color.FromArgb(255, 138, 67);
            vfrmQueueLoyalty3btn.TopLevel = false;
            panel.Controls.Add(vfrmQueueLoyalty3btn);
            vfrmQueueLoyalty3btn.Show();
            vfrmQueueLoyalty3btn.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmQueueLoyalty3btn.Dock = DockStyle.Fill;
            vfrmQueueLoyalty3btn.WindowState = FormWindowState.Maximized;
            vfrmQueueLoyalty3btn.Activate();
        }
        public static void frmQueueLoyalty4btnOpen(Panel panel)
        {
            vfrmQueueLoyalty4btn = new frmQueueLoyalty4btn();
            vfrmQueueLoyalty4btn.MdiParent = Form.ActiveForm;
            vfrmQueueLoyalty4btn.BackColor = System.Drawing.Color.FromArgb(255, 138, 67);
            vfrmQueueLoyalty4btn.TopLevel = false;
            panel.Controls.Add(vfrmQueueLoyalty4btn);
            vfrmQueueLoyalty4btn.Show();
            vfrmQueueLoyalty4btn.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmQueueLoyalty4btn.Dock = DockStyle.Fill;
            vfrmQueueLoyalty4btn.WindowState = FormWindowState.Maximized;
            vfrmQueueLoyalty4btn.Activate();
        }
        public static void frmQueueLoyalty5btnOpen(Panel panel)
        {
            vfrmQueueLoyalty5btn = new Views.frmQueueLoyalty5btn();
            vfrmQueueLoyalty5btn.MdiParent = Form.ActiveForm;
            vfrmQueueLoyalty5btn.BackColor = System.Drawing.Color.FromArgb(255, 138, 67);
            vfrmQueueLoyalty5btn.TopLevel = false;
            panel.Controls.Add(vfrmQueueLoyalty5btn);
            vfrmQueueLoyalty5btn.Show();
            vfrmQueueLoyalty5btn.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmQueueLoyalty5btn.Dock = DockStyle.Fill;
            vfrmQueueLoyalty5btn.WindowState = FormWindowState.Maximized;
            vfrmQueueLoyalty5btn.Activate();
        }
        public static void frmQueueOpen(Panel panel)
        {
            // frmQueue is taken from the DropOff_EDI_Connect namespace rather than Views, while
            // frmQueueNFOpen runs the same steps with Views.frmQueueNF.
            vfrmQueue = new DropOff_EDI_Connect.frmQueue();
            vfrmQueue.MdiParent = Form.ActiveForm;
            vfrmQueue.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            vfrmQueue.TopLevel = false;
            panel.Controls.Add(vfrmQueue);
            vfrmQueue.Show();
            vfrmQueue.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmQueue.Dock = DockStyle.Fill;
            vfrmQueue.WindowState = FormWindowState.Maximized;
            vfrmQueue.Activate();
        }
        public static void frmQueueNFOpen(Panel panel)
        {
            vfrmQueueNF = new DropOff_EDI_Connect.Views.frmQueueNF();
            vfrmQueueNF.MdiParent = Form.ActiveForm;
            vfrmQueueNF.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            vfrmQueueNF.TopLevel = false;
            panel.Controls.Add(vfrmQueueNF);
            vfrmQueueNF.Show();
            vfrmQueueNF.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmQueueNF.Dock = DockStyle.Fill;
            vfrmQueueNF.WindowState = FormWindowState.Maximized;
            vfrmQueueNF.Activate();
        }
        /// <summary>
        /// tag is required here with no default, unlike frmLoginOpen and frmOrderGrabOpen, which
        /// default it to an empty string.
        /// </summary>
        public static void frmGrabToDropOpen(Panel panel, string tag)
        {
            vfrmGrabToDrop = new Views.frmGrabToDrop();
            vfrmGrabToDrop.MdiParent = Form.ActiveForm;
            vfrmGrabToDrop.TopLevel = false;
            vfrmGrabToDrop.Tag = tag;
            panel.Controls.Add(vfrmGrabToDrop);
            vfrmGrabToDrop.Show();
            vfrmGrabToDrop.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmGrabToDrop.Dock = DockStyle.Fill;
            vfrmGrabToDrop.WindowState = FormWindowState.Maximized;
            vfrmGrabToDrop.Activate();
        }
        public static void frmDropOffOpen(Panel panel)
        {
            vfrmDropOff = new DropOff_EDI_Connect.Views.frmDropOff();
            vfrmDropOff.MdiParent = Form.ActiveForm;
            vfrmDropOff.TopLevel = false;
            panel.Controls.Add(vfrmDropOff);
            vfrmDropOff.Show();
            vfrmDropOff.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmDropOff.Dock = DockStyle.Fill;
            vfrmDropOff.WindowState = FormWindowState.Maximized;
            vfrmDropOff.Activate();
        }
        public static void frmOrderGrabOpen(Panel panel, string tag = "")
        {
            vfrmOrderGrab = new DropOff_EDI_Connect.frmOrderGrab();
            vfrmOrderGrab.MdiParent = Form.ActiveForm;
            vfrmOrderGrab.TopLevel = false;
            // As in frmLoginOpen, Tag is set before Show. Callers that omit tag get an empty
            // string, not null.
            vfrmOrderGrab.Tag = tag;
            panel.Controls.Add(vfrmOrderGrab);
            vfrmOrderGrab.Show();
            vfrmOrderGrab.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmOrderGrab.Dock = DockStyle.Fill;
            vfrmOrderGrab.WindowState = FormWindowState.Maximized;
            vfrmOrderGrab.Activate();

        }
        /// <summary>
        /// Always tags the form "SHOW". frmDropoffKFOpen differs from this name only in letter
        /// case. It builds the same form, writes the same vfrmDropOffKF field and leaves Tag
        /// unset.
        /// </summary>
        public static void frmDropOffKFOpen(Panel panel)
        {
            vfrmDropOffKF = new DropOff_EDI_Connect.frmDropOffKF();
            vfrmDropOffKF.MdiParent = Form.ActiveForm;
            vfrmDropOffKF.TopLevel = false;
            vfrmDropOffKF.Tag = "SHOW";
            panel.Controls.Add(vfrmDropOffKF);
            vfrmDropOffKF.Show();
            vfrmDropOffKF.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmDropOffKF.Dock = DockStyle.Fill;
            vfrmDropOffKF.WindowState = FormWindowState.Maximized;
            vfrmDropOffKF.Activate();

        }
        public static void frmJalratroClubMobileOpen(Panel panel)
        {
            vfrmJalratroClubMobile = new Views.frmJalratroClubMobile();
            vfrmJalratroClubMobile.MdiParent = Form.ActiveForm;
            vfrmJalratroClubMobile.TopLevel = false;
            panel.Controls.Add(vfrmJalratroClubMobile);
            vfrmJalratroClubMobile.Show();
            vfrmJalratroClubMobile.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmJalratroClubMobile.Dock = DockStyle.Fill;
            vfrmJalratroClubMobile.WindowState = FormWindowState.Maximized;
            vfrmJalratroClubMobile.Activate();
        }
        public static void frmNotJalratroClubOpen(Panel panel)
        {
            // The field name and the class differ: vfrmNotJalratroClub receives a
            // Views.frmQueseNotJalratroClub.
            vfrmNotJalratroClub = new Views.frmQueseNotJalratroClub();
            vfrmNotJalratroClub.MdiParent = Form.ActiveForm;
            vfrmNotJalratroClub.TopLevel = false;
            panel.Controls.Add(vfrmNotJalratroClub);
            vfrmNotJalratroClub.Show();
            vfrmNotJalratroClub.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmNotJalratroClub.Dock = DockStyle.Fill;
            vfrmNotJalratroClub.WindowState = FormWindowState.Maximized;
            vfrmNotJalratroClub.Activate();
        }
        public static void frmJalratroClubQRCodeOpen(Panel panel)
        {

            vfrmJalratroClubQRCode = new Views.frmJalratroClubQRCode();
            vfrmJalratroClubQRCode.MdiParent = Form.ActiveForm;
            vfrmJalratroClubQRCode.TopLevel = false;
            panel.Controls.Add(vfrmJalratroClubQRCode);
            vfrmJalratroClubQRCode.Show();
            vfrmJalratroClubQRCode.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmJalratroClubQRCode.Dock = DockStyle.Fill;
            vfrmJalratroClubQRCode.WindowState = FormWindowState.Maximized;
            vfrmJalratroClubQRCode.Activate();
        }
        public static void frmResendReceivedDetailOpen(Panel panel)
        {
            vfrmResendReceivedDetail = new frmResendReceivedDetail();
            vfrmResendReceivedDetail.MdiParent = Form.ActiveForm;
            vfrmResendReceivedDetail.TopLevel = false;
            panel.Controls.Add(vfrmResendReceivedDetail);
            vfrmResendReceivedDetail.Show();
            vfrmResendReceivedDetail.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmResendReceivedDetail.Dock = DockStyle.Fill;
            vfrmResendReceivedDetail.WindowState = FormWindowState.Maximized;
            vfrmResendReceivedDetail.Activate();
        }
        public static void frmOrderOpen(Panel panel)
        {
            vfrmOrder = new frmOrder();
            vfrmOrder.MdiParent = Form.ActiveForm;
            vfrmOrder.TopLevel = false;
            panel.Controls.Add(vfrmOrder);
            vfrmOrder.Show();
            vfrmOrder.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmOrder.Dock = DockStyle.Fill;
            vfrmOrder.WindowState = FormWindowState.Maximized;
            vfrmOrder.Activate();
        }
        public static void frmReprintOpen(Panel panel)
        {
            vfrmReprint = new Views.frmReprint();
            vfrmReprint.MdiParent = Form.ActiveForm;
            vfrmReprint.TopLevel = false;
            panel.Controls.Add(vfrmReprint);
            vfrmReprint.Show();
            vfrmReprint.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmReprint.Dock = DockStyle.Fill;
            vfrmReprint.WindowState = FormWindowState.Maximized;
            vfrmReprint.Activate();
        }
        public static void frmCanceledConOpen(Panel panel)
        {
            vfrmCanceledCon = new frmCanceledCon();
            vfrmCanceledCon.MdiParent = Form.ActiveForm;
            vfrmCanceledCon.TopLevel = false;
            panel.Controls.Add(vfrmCanceledCon);
            vfrmCanceledCon.Show();
            vfrmCanceledCon.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmCanceledCon.Dock = DockStyle.Fill;
            vfrmCanceledCon.WindowState = FormWindowState.Maximized;
            vfrmCanceledCon.Activate();
        }

        /// <summary>
        /// Queue.QueueBox.GetQueueBox runs with qType before the popup is built, and its return
        /// value, if any, is discarded, so only its side effects count. The dialog then blocks the
        /// caller until it closes.
        /// </summary>
        public static void showPrintPopup(string qType)
        {
            //get current queue
            Queue.QueueBox.GetQueueBox(qType);

            vfrmPrintPopup = new Popup.frmPrintQueue();
            // The size is fixed before ShowDialog, and CenterParent centres the dialog over the
            // form that owns it when it opens.
            vfrmPrintPopup.Size = new System.Drawing.Size(601, 302);
            vfrmPrintPopup.StartPosition = FormStartPosition.CenterParent;
            vfrmPrintPopup.ShowDialog();
            // ShowDialog leaves a closed form undisposed, so it is released here. vfrmPrintPopup
            // still refers to that disposed form afterwards.
            vfrmPrintPopup.Dispose();
        }

        /// <summary>
        /// Despite the show prefix, this embeds the keyboard form in the panel like the Open
        /// methods rather than opening a dialog.
        /// </summary>
        public static void showKeyboardV2(Panel panel)
        {
            vfrmKeyboardV2 = new Views.frmKeyboardV2();
            vfrmKeyboardV2.MdiParent = Form.ActiveForm;
            vfrmKeyboardV2.TopLevel = false;
            panel.Controls.Add(vfrmKeyboardV2);
            vfrmKeyboardV2.Show();
            vfrmKeyboardV2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmKeyboardV2.Dock = DockStyle.Fill;
            vfrmKeyboardV2.WindowState = FormWindowState.Maximized;
            vfrmKeyboardV2.Activate();
        }
        public static void frmLoyaltyCheckOpen(Panel panel)
        {
            // The class comes from the Popup namespace, yet it is embedded in the panel like a
            // screen rather than shown modally.
            vfrmLoyaltyValidate = new Popup.frmLoyaltyValidate();
            vfrmLoyaltyValidate.MdiParent = Form.ActiveForm;
            vfrmLoyaltyValidate.TopLevel = false;
            panel.Controls.Add(vfrmLoyaltyValidate);
            vfrmLoyaltyValidate.Show();
            vfrmLoyaltyValidate.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmLoyaltyValidate.Dock = DockStyle.Fill;
            vfrmLoyaltyValidate.WindowState = FormWindowState.Maximized;
            vfrmLoyaltyValidate.Activate();
        }

        public static void showCallCenter()
        {
            // The flag is set to true before the dialog opens and is not reset in this method.
            frmMain.IsOpenPopup = true;
            vfrmShowCallCenter = new Popup.frmShowCallCenter();
            vfrmShowCallCenter.Size = new System.Drawing.Size(824, 520);
            vfrmShowCallCenter.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the dialog closes. No Dispose follows, so vfrmShowCallCenter
            // keeps the closed form.
            vfrmShowCallCenter.ShowDialog();
        }

        /// <summary>
        /// This overload shares vfrmDropOff with frmDropOffOpen(Panel) but stores a
        /// Popup.frmDropoffPrintBlankLabel shown as a 485x620 modal dialog. After it returns, the
        /// field holds that disposed popup, not an embedded drop-off screen.
        /// </summary>
        public static void frmDropOffOpen()
        {
            frmMain.ShowContact();

            vfrmDropOff = new Popup.frmDropoffPrintBlankLabel();
            vfrmDropOff.Size = new System.Drawing.Size(485, 620);
            vfrmDropOff.StartPosition = FormStartPosition.CenterParent;
            vfrmDropOff.ShowDialog();
            vfrmDropOff.Dispose();
        }
        /// <summary>
        /// This follows the same modal pattern as showCallCenter but without setting
        /// frmMain.IsOpenPopup, and the form is not disposed here either.
        /// </summary>
        public static void frmShortcutOpen()
        {
            vfrmShortcut = new Popup.frmShortcutQueue();
            vfrmShortcut.Size = new System.Drawing.Size(484, 461);
            vfrmShortcut.StartPosition = FormStartPosition.CenterParent;
            vfrmShortcut.ShowDialog();
        }
        /// <summary>
        /// Builds frmDropOffKF like frmDropOffKFOpen, writes the same field and
        /// sets no Tag. StartPosition has no effect once the form is docked.
        /// </summary>
        public static void frmDropoffKFOpen(Panel panel)
        {
            vfrmDropOffKF = new DropOff_EDI_Connect.frmDropOffKF();
            vfrmDropOffKF.StartPosition = FormStartPosition.CenterParent;
            vfrmDropOffKF.MdiParent = Form.ActiveForm;
            vfrmDropOffKF.TopLevel = false;
            panel.Controls.Add(vfrmDropOffKF);
            vfrmDropOffKF.Show();
            vfrmDropOffKF.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            vfrmDropOffKF.Dock = DockStyle.Fill;
            vfrmDropOffKF.WindowState = FormWindowState.Maximized;
            vfrmDropOffKF.Activate();
        }
    }

    /// <summary>
    /// Each method shows one popup modally, reads its DialogResult, disposes it, and logs a Start
    /// line followed by the value it returns. The method name in each log line comes from
    /// MethodBase.GetCurrentMethod at run time.
    /// </summary>
    public static class MessageForm
    {
        /// <summary>
        /// The logger is built once, when MessageForm is first used. Inside this static initializer
        /// DeclaringType is MessageForm, so every entry is tagged with that type.
        /// </summary>
        private static readonly ILogService _logger =
            new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Reduces the dialog to a string: "OK" only when the popup returns DialogResult.OK and
        /// "Cancel" for every other result, so a popup returning Yes or None also reads as
        /// "Cancel". strButton defaults to "Yes" and is passed to frmPopupSOK unchanged.
        /// </summary>
        public static string vMessageOK(string strMess1, string strMess2, string strMess3, string strHead = "แจ้งเตือน", string strButton = "Yes")
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            frmPopupSOK _frmPopupSOK = new frmPopupSOK(strMess1, strMess2, strMess3, strHead, strButton);
            DialogResult dialogResult = _frmPopupSOK.ShowDialog();
            // The result is captured before Dispose, because ShowDialog does not dispose the form
            // when it closes.
            _frmPopupSOK.Dispose();

            if (dialogResult == DialogResult.OK)
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|return: OK");
                return "OK";
            }
            else
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|return: Cancel");
                return "Cancel";
            }
        }
        /// <summary>
        /// One message line under the heading strHead.
        /// </summary>
        public static string vMessageOK(string strMess, string strHead)
        {
            // Lines two and three go in as empty strings and strButton keeps its default "Yes".
            // The log shows the name vMessageOK because the three-line overload does the work.
            return vMessageOK(strMess, "", "", strHead);
        }
        /// <summary>
        /// Uses the same OK/Cancel string mapping as vMessageOK with frmPopupSOKSmallFonts, and has
        /// no button-text parameter.
        /// </summary>
        public static string vMessageOKSmallFonts(string strMess1, string strMess2, string strMess3, string strHead = "แจ้งเตือน")
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            frmPopupSOKSmallFonts _frmPopupSOK = new frmPopupSOKSmallFonts(strMess1, strMess2, strMess3, strHead);
            DialogResult dialogResult = _frmPopupSOK.ShowDialog();
            _frmPopupSOK.Dispose();

            if (dialogResult == DialogResult.OK)
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|return: OK");
                return "OK";
            }
            else
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|return: Cancel");
                return "Cancel";
            }
        }

        /// <summary>
        /// Passes OK, Cancel and Yes through unchanged and collapses any other result to None. For
        /// example, a popup that returns DialogResult.No is logged as "vMessageOK_Cancel|return:
        /// None" and returned as None.
        /// </summary>
        public static DialogResult vMessageOK_Cancel(string strMess1, string strMess2, string strMess3, string strHead)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            frmPopupSYOK _frmPopupMessageOK = new frmPopupSYOK(strMess1, strMess2, strMess3, strHead);
            DialogResult dialogResult = _frmPopupMessageOK.ShowDialog();
            _frmPopupMessageOK.Dispose();

            if (dialogResult == DialogResult.OK)
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {DialogResult.OK}");
                return DialogResult.OK;
            }
            else if (dialogResult == DialogResult.Cancel)
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {DialogResult.Cancel}");
                return DialogResult.Cancel;
            }
            else if (dialogResult == DialogResult.Yes)
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {DialogResult.Yes}");
                return DialogResult.Yes;
            }
            else
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {DialogResult.None}");
                return DialogResult.None;
            }
        }
    }
}
