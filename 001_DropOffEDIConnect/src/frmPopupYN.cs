using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// The yes/no question behind the queue screen's Fastlane ("F") and Easyship ("E") buttons:
    /// yes answers OK, no answers Cancel.
    /// </summary>
    public partial class frmPopupYN : Form
    {
        public frmPopupYN(string type)
        {
            InitializeComponent();
            if (type == "F")
            {
                labelQuestion.Text = "ท่านมีพัสดุมากกว่า 5 กล่องใช่หรือไม่";
            }
            else if (type == "E")
            {
                labelQuestion.Text = "ท่านต้องการรับบัตรคิว Easy Ship ใช่หรือไม่";
            }
        }
    }
}
