/*
 * Shows the branch's contact channels in a borderless popup: on load it fills the telephone,
 * mobile and branch labels from MasterData.sProfile, and the close button dismisses it.
 */
using DropOff_EDI_Connect.Models;
using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// The channels to reach the branch staff, from the loaded branch profile.
    /// </summary>
    public partial class frmPopupChanelContact : Form
    {
        public frmPopupChanelContact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled on Load, not in the constructor, so the labels read sProfile as it stands when
        /// the popup is shown.
        /// </summary>
        private void frmPopupChanelContact_Load(object sender, EventArgs e)
        {
            labelTelephone.Text = "โทรศัพท์: " + MasterData.sProfile.telephone;
            labelMobile.Text = "มือถือ: " + MasterData.sProfile.mobile1;
            labelBranch.Text = "(" + MasterData.sProfile.branchId + ") " + MasterData.sProfile.branchName;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
