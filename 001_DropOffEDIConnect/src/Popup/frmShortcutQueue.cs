/*
 * Lets the label kiosk print a queue ticket for another service. On load, only the buttons whose
 * service is switched on in clsGlobals are shown. Each click passes an event name, a ticket letter
 * and a print type to PrintQueue. PrintQueue records the click, closes the list and prints the
 * ticket.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Services.EventHistory;
using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Popup
{
    /// <summary>
    /// Shortcuts from the label kiosk to a queue ticket of another service. Each button prints its
    /// ticket through GlobalsForm.showPrintPopup and closes the shortcut list.
    /// </summary>
    public partial class frmShortcutQueue : Form
    {
        public frmShortcutQueue()
        {
            InitializeComponent();
        }

        private void frmShortcutQueue_Load(object sender, EventArgs e)
        {
            // These four flags default to True in LoadConfig when Config.ini leaves them out.
            btnELabel.Visible = clsGlobals.uELabel;
            btnLess5Box.Visible = clsGlobals.uLess5Box;
            btnMore5Box.Visible = clsGlobals.uMore5Box;
            btnSCL.Visible = clsGlobals.uSCL;
        }

        /// <summary>
        /// printQueueType is set only for this one print and reset to empty afterwards, so later
        /// tickets are printed without it.
        /// </summary>
        private void PrintQueue(string eventName, string qType, string printQueueType)
        {
            EventHistoryService.SaveEvent(eventName);
            MasterData.printQueueType = printQueueType;
            this.Close();
            GlobalsForm.showPrintPopup(qType);
            MasterData.printQueueType = "";
        }

        private void btnELabel_Click(object sender, EventArgs e)
        {
            PrintQueue(EventClickNames.EventDofShortFastName, "A", "");
        }

        private void btnLess5Box_Click(object sender, EventArgs e)
        {
            PrintQueue(EventClickNames.EventDofShort1BoxName, "B", "");
        }

        private void btnMore5Box_Click(object sender, EventArgs e)
        {
            PrintQueue(EventClickNames.EventDofShort6BoxName, "C", "");
        }

        private void btnSCL_Click(object sender, EventArgs e)
        {
            // Same letter B as the 1-5 box button; only the print type "SCL" tells the two apart.
            PrintQueue(EventClickNames.EventDofShortSclName, "B", "SCL");
        }
    }
}
