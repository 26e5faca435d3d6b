using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Confirms the sender's mobile number with a one-time code. It shows itself from the
    /// constructor, so the caller reads DialogResult right after new.
    /// </summary>
    public partial class frmOTP : Form
    {
        public frmOTP(string mobile)
        {
            InitializeComponent();
            labelMobile.Text = mobile;
            this.ShowDialog();
        }
    }
}
