/*
 * Borderless dialog that shows, zoomed to fill, whatever Image the caller assigns; clicking the
 * picture closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Shows a how-to picture; a touch closes it.
    /// </summary>
    public partial class frmHowTo : Form
    {
        public frmHowTo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the picture box directly, so the form keeps no image field of its own.
        /// </summary>
        public Image Image
        {
            get { return pictureBox.Image; }
            set { pictureBox.Image = value; }
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
