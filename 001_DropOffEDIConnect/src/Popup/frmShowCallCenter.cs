using DropOff_EDI_Connect.Models;
using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Popup
{
    /// <summary>
    /// The branch's contact numbers. frmMain.IsOpenPopup holds the kiosk's idle timer while this
    /// is open and is let go when it closes.
    /// </summary>
    public partial class frmShowCallCenter : Form
    {
        public frmShowCallCenter()
        {
            InitializeComponent();
        }

        private void frmShowCallCenter_Load(object sender, EventArgs e)
        {
            labelTelephone.Text = "โทรศัพท์: " + MasterData.sProfile.telephone;
            labelMobile.Text = "มือถือ: " + MasterData.sProfile.mobile1;
            labelBranch.Text = "(" + MasterData.sProfile.branchId + ") " + MasterData.sProfile.branchName;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            frmMain.IsOpenPopup = false;
            this.Close();
        }
    }
}
