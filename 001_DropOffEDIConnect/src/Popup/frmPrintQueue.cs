using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Popup
{
    /// <summary>
    /// Shown after a queue ticket is printed: tells the customer to take it, then closes itself.
    /// </summary>
    public partial class frmPrintQueue : Form
    {
        int _count = 0;
        /// <summary>
        /// Ticks of 1000 ms before the popup closes itself.
        /// </summary>
        int autoClose = 3;

        public frmPrintQueue()
        {
            InitializeComponent();
        }

        private void frmPrintQueue_Load(object sender, EventArgs e)
        {
            _count = 0;
            tmAutoClose.Enabled = true;
            tmAutoClose.Start();
        }

        private void tmAutoClose_Tick(object sender, EventArgs e)
        {
            _count++;
            if (_count == autoClose)
            {
                tmAutoClose.Stop();
                tmAutoClose.Enabled = false;
                this.Close();
            }
        }
    }
}
