using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// On-screen number pad. OK hands the typed number back in consignmentNo.
    /// </summary>
    public partial class frmKeryboard : Form
    {
        public string consignmentNo = string.Empty;

        public frmKeryboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same pad under another heading (the default asks for the phone number).
        /// </summary>
        public frmKeryboard(string head) : this()
        {
            labelHead.Text = head;
        }

        /// <summary>
        /// The key is the part of the button name after "_", as on frmKeyboardV2.
        /// </summary>
        private void btnKey_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Name.Split('_')[1];
            if (key == "Del")
            {
                if (txtNumber.Text.Length > 0) txtNumber.Text = txtNumber.Text.Substring(0, txtNumber.Text.Length - 1);
            }
            else if (key == "Clear")
            {
                txtNumber.Text = string.Empty;
            }
            else
            {
                txtNumber.Text += key;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            consignmentNo = txtNumber.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
