using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Asks to confirm: the confirm button answers Yes, the cancel button Cancel.
    /// </summary>
    public partial class frmPopupSYOK : Form
    {
        public frmPopupSYOK(string strMess1, string strMess2, string strMess3, string strHead)
        {
            InitializeComponent();
            labelHead.Text = strHead;
            labelMessage1.Text = strMess1;
            labelMessage2.Text = strMess2;
            labelMessage3.Text = strMess3;
        }
    }
}
