using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// A question with its own button texts. It shows itself from the constructor, so the caller
    /// reads DialogResult right after new: OK for the first button, Cancel for the second.
    /// </summary>
    public partial class frmShowDialogCustom : Form
    {
        public frmShowDialogCustom(string title, string message, string okText, string cancelText)
        {
            InitializeComponent();
            labelTitle.Text = title;
            labelMessage.Text = message;
            btnOK.Text = okText;
            btnCancel.Text = cancelText;
            this.ShowDialog();
        }
    }
}
