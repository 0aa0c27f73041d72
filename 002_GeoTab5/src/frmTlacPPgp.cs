using System;

namespace GeoTab5
{
    /// <summary>
    /// Popisové pole GP: tá istá zostava údajov GP a ten istý prehliadač ako rozpiska ZPMZ
    /// (ZpmzDescriptionReportForm), s názvom popisového poľa GP.
    /// </summary>
    public class frmTlacPPgp : ZpmzDescriptionReportForm
    {
        public frmTlacPPgp(byte par) : base(par)
        {
            Name = "frmTlacPPgp";
            Text = "Popisové pole GP";
            Shown += (s, e) => ((Microsoft.Reporting.WinForms.ReportViewer)Controls["reportViewer1"]).LocalReport.DisplayName = "Popisove_pole_GP";
        }
    }
}
