using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Popup
{
    /// <summary>
    /// Shows the member found in MasterData.oLoyaltyCustomer to confirm (embedded by
    /// GlobalsForm.frmLoyaltyCheckOpen). Confirmed, the member takes ticket "A", which
    /// PrintQueueExtension prints with the member's name and records with the tier.
    /// </summary>
    public partial class frmLoyaltyValidate : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmLoyaltyValidate()
        {
            InitializeComponent();
        }

        private void frmLoyaltyValidate_Load(object sender, EventArgs e)
        {
            if (clsGlobals.L_En)
            {
                labelHead.Text = "Please confirm your Jalratro Club membership";
                labelName.Text = "Name :";
                labelTier.Text = "Tier :";
                labelPhone.Text = "Mobile :";
                btnConfirm.Text = "Take a queue ticket";
                btnCancel.Text = "Cancel";
            }
            labelName.Text += " " + MasterData.oLoyaltyCustomer.firstName + " " + MasterData.oLoyaltyCustomer.lastName;
            labelTier.Text += " " + MasterData.oLoyaltyCustomer.tier;
            labelPhone.Text += " " + MasterData.oLoyaltyCustomer.phone;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            btnConfirm.Enabled = false;
            GlobalsForm.showPrintPopup("A");
            OpenQueue();
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        /// <summary>
        /// Not confirmed: the member is dropped so the next ticket is an ordinary one.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            MasterData.oLoyaltyCustomer = new LoyaltyCustomerModel();
            OpenQueue();
        }

        private void OpenQueue()
        {
            this.Close();
            this.Dispose();
            using (OpenForm openForm = new OpenForm())
            {
                openForm.OpenActiveForm();
            }
        }
    }
}
