using DropOff_EDI_Connect.Common;
using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    public partial class frmQueueLoyalty4btn : Form
    {
        public frmQueueLoyalty4btn()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
        }
    }
}
