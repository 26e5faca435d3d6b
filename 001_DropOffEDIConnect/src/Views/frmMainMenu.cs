/*
 * Staff menu: the reprint button shows only when clsGlobals.uReprint is set, and a click on any
 * menu button logs itself, closes the menu and opens the matching screen in frmMain.panelMain.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The staff menu behind the log-in. Each button closes the menu and embeds its screen; the
    /// staff screens come back here when they close.
    /// </summary>
    public partial class frmMainMenu : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmMainMenu()
        {
            InitializeComponent();
        }

        private void frmMainMenu_Load(object sender, EventArgs e)
        {
            // Read on each load, so a change to uReprint shows the next time the menu opens.
            btnReprint.Visible = clsGlobals.uReprint;
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start: " + ((Control)sender).Name);
            this.Close();
            // Senders are matched by reference to the designer buttons; any other sender falls
            // through to the home screen.
            if (sender == btnOrder) GlobalsForm.frmOrderOpen(frmMain.panelMain);
            else if (sender == btnGrabToDrop) GlobalsForm.frmGrabToDropOpen(frmMain.panelMain, string.Empty);
            else if (sender == btnCanceledCon) GlobalsForm.frmCanceledConOpen(frmMain.panelMain);
            else if (sender == btnResend) GlobalsForm.frmResendReceivedDetailOpen(frmMain.panelMain);
            else if (sender == btnReprint) GlobalsForm.frmReprintOpen(frmMain.panelMain);
            else if (sender == btnSetting) GlobalsForm.frmSettingOpen(frmMain.panelMain);
            else GlobalsForm.frmHomeOpen(frmMain.panelMain);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
    }
}
