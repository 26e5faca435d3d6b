using System.Drawing;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// A title and a message of several lines. showCancel adds a cancel button beside OK.
    /// </summary>
    public partial class frmShowDialogConfirm : Form
    {
        public frmShowDialogConfirm(string title, string message, bool showCancel)
        {
            InitializeComponent();
            labelTitle.Text = title;
            labelMessage.Text = message;
            if (showCancel)
            {
                btnCancel.Visible = true;
                btnOK.Location = new Point(90, btnOK.Top);
            }
        }
    }
}
