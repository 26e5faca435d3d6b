using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Three message lines under a heading and a single button that answers OK.
    /// </summary>
    public partial class frmPopupSOK : Form
    {
        public frmPopupSOK(string strMess1, string strMess2, string strMess3, string strHead = "แจ้งเตือน", string strButton = "Yes")
        {
            InitializeComponent();
            labelHead.Text = strHead;
            labelMessage1.Text = strMess1;
            labelMessage2.Text = strMess2;
            labelMessage3.Text = strMess3;
            btnOK.Text = strButton;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
