/*
 * Shows a heading and three message lines with one confirm button, which sets DialogResult to OK
 * and closes, so a ShowDialog caller gets OK back.
 */
using System;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// frmPopupSOK with smaller text for longer lines; its button always reads OK.
    /// </summary>
    public partial class frmPopupSOKSmallFonts : Form
    {
        public frmPopupSOKSmallFonts(string strMess1, string strMess2, string strMess3, string strHead)
        {
            InitializeComponent();
            labelHead.Text = strHead;
            labelMessage1.Text = strMess1;
            labelMessage2.Text = strMess2;
            labelMessage3.Text = strMess3;
            // The button text is fixed here rather than taken from a parameter.
            btnOK.Text = "ตกลง";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
