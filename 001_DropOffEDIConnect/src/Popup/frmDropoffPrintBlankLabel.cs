using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Services.EventHistory;
using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Popup
{
    public partial class frmDropoffPrintBlankLabel : Form
    {
        int _count = 0;
        public frmDropoffPrintBlankLabel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Number of ticks before the form closes itself. At a 1000 ms interval, 30 ticks is about
        /// 30 seconds.
        /// </summary>
        int autoClose = 30;
        private void btnAlreadyHas_Click(object sender, EventArgs e)
        {
            _count = 0;
            EventHistoryService.SaveEvent(EventClickNames.EventDofHaveLabelName);
            // Both answers close the drop-off form before the next screen opens; frmDropOffOpen
            // disposes it once its modal loop has ended (disposed inside the loop, Mono's loop never ends).
            Common.GlobalsForm.vfrmDropOff.Close();
            Common.GlobalsForm.showPrintPopup("D");
        }

        private void btnNotHave_Click(object sender, EventArgs e)
        {
            _count = 0;
            EventHistoryService.SaveEvent(EventClickNames.EventDofNoLabelName);
            Common.GlobalsForm.vfrmDropOff.Close();
            // The keyboard replaces home, which would otherwise stay behind it in the panel.
            Common.GlobalsForm.vfrmHome?.Close();
            Common.GlobalsForm.showKeyboardV2(frmMain.panelMain);
           
        }

        private void tmAutoClose_Tick(object sender, EventArgs e)
        {
            _count++;
            if (_count == autoClose)
            {
                // The timer is stopped before Close, so no later tick runs against a closing form.
                tmAutoClose.Stop();
                tmAutoClose.Enabled = false;
                this.Close();
            }
        }

        private void frmDropoffPrintBlankLabel_Load(object sender, EventArgs e)
        {
            // The count restarts on every load, so each showing gets the full timeout.
            _count = 0;
            tmAutoClose.Enabled = true;
            tmAutoClose.Start();
        }
    }
}
