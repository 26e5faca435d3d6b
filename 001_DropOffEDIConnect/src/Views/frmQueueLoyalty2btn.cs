using DropOff_EDI_Connect.Common;
using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    public partial class frmQueueLoyalty2btn : Form
    {
        public frmQueueLoyalty2btn()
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
