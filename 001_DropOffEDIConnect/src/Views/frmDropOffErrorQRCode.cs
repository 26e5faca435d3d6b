using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// Tells the customer that the scanned QR code is not a parcel label; OK closes it.
    /// </summary>
    public partial class frmDropOffErrorQRCode : Form
    {
        public frmDropOffErrorQRCode()
        {
            InitializeComponent();
        }
    }
}
