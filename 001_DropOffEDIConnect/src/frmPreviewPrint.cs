/*
 * Hands an already built ReportDocument to the Crystal Reports viewer that fills the form, and
 * logs the start and end of the constructor.
 */
using CrystalDecisions.CrystalReports.Engine;
using DropOff_EDI_Connect.Log;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Shows a report on screen instead of printing it.
    /// </summary>
    public partial class frmPreviewPrint : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmPreviewPrint(ReportDocument report)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            InitializeComponent();
            // This must follow InitializeComponent, which creates the viewer; before that call the
            // field is still null.
            crystalReportViewer1.ReportSource = report;
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }
    }
}
