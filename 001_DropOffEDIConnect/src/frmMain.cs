using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Services.EventHistory;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// The shell window. Every screen is embedded in panelMain; the contact button floats over it
    /// and is shown or hidden by the screens through ShowContact and HideContact.
    /// </summary>
    public partial class frmMain : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static Panel panelMain;
        public static bool IsOpenPopup = false;
        private static Button contactButton;

        public frmMain()
        {
            InitializeComponent();
            panelMain = pnMain;
            contactButton = btnContact;
        }

        public static void HideContact()
        {
            if (contactButton != null) contactButton.Visible = false;
        }

        public static void ShowContact()
        {
            if (contactButton != null)
            {
                contactButton.Visible = true;
                // Hidden controls miss the anchor layout when the shell is resized.
                contactButton.Left = contactButton.Parent.ClientSize.Width - contactButton.Width - 10;
                contactButton.BringToFront();
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            // Maximized needs a window manager to take effect; the kiosk shell fills its screen
            // either way, so the contact button at the right edge stays on it.
            Bounds = Screen.FromControl(this).Bounds;
            if (Program.SafeMode)
            {
                GlobalsForm.frmSettingOpen(panelMain);
            }
            else
            {
                GlobalsForm.frmHomeOpen(panelMain);
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void btnContact_Click(object sender, EventArgs e)
        {
            EventHistoryService.SaveEvent(EventClickNames.EventContactName);
            GlobalsForm.showCallCenter();
        }
    }
}
