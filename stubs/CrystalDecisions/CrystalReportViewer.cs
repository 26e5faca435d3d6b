// Stand-in for the Crystal Reports viewer control: shows the report's one rendered page in a scrolling PictureBox.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly PictureBox _page = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
        private object _reportSource;

        public CrystalReportViewer()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
            Controls.Add(_page);
        }

        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                var report = value as ReportDocument;
                _page.Image = report == null ? null : report.RenderPage();
            }
        }
    }
}
