/*
 * Prints the area statement. setForm reads printVV, six VVtab1 columns and the drp code list from
 * the GP database, passes VVtab1 and the code list to FillReportTable, and gives both tables plus
 * six text parameters to the report viewer. The export button reads the page count of the report
 * currently shown, so it depends on setForm having filled the viewer first. rep2ImageMultiPg then
 * receives that count together with a folder, a file-name prefix, the image format and the DPI
 * setting.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace GeoTab5
{
    /// <summary>
    /// Tlač výkazu výmer: zostava printVV v poradí podľa nastavenia SortVv, názvy druhov pozemkov,
    /// poznámky a legendy v prehliadači zostáv; export všetkých strán do obrázkov.
    /// </summary>
    public class frmTlacControl : Form
    {
        internal ReportViewer reportViewer1 = new ReportViewer { Dock = DockStyle.Fill, Name = "reportViewer1" };
        internal Button btnExport = new Button { Text = "Export strán do obrázkov", Width = 180 };
        internal DataTable dtPrint = new DataTable("printVV");
        internal DataTable dtDruhy = new DataTable("VVtab1");
        private GtHlavFnc HlFn = new GtHlavFnc();
        private repViewSk repMessag = new repViewSk();
        internal SaveFileDialog saveFileDialog1 = new SaveFileDialog { Filter = "Obrázky PNG (*.png)|*.png|Obrázky JPG (*.jpg)|*.jpg" };

        public frmTlacControl()
        {
            Name = "frmTlacControl";
            Text = "Tlač - výkaz výmer";
            Size = new Size(1000, 640);
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            top.Controls.Add(btnExport);
            Controls.Add(reportViewer1);
            Controls.Add(top);
            btnExport.Click += btnExport_Click;
        }

        /// <summary>Zostaví tlačovú tabuľku výkazu a zobrazí ju.</summary>
        public void setForm()
        {
            // LoadVVrep runs before any table is read, and its return value becomes the gpc
            // parameter.
            string gpc = HlFn.LoadVVrep();
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                conn.Open();
                // Each table is cleared before loading, so repeated setForm calls replace rows
                // instead of appending them.
                dtPrint.Clear();
                dtPrint.Load(new SqlCeCommand("SELECT * FROM printVV", conn).ExecuteReader());
                dtDruhy.Clear();
                dtDruhy.Load(new SqlCeCommand("SELECT skupina, ds_cpan, zm_cdi, ns_cpan, ds_drp, ns_drp FROM VVtab1", conn).ExecuteReader());
                // The two extra columns are added only once, because adding a column name that
                // already exists throws on a later setForm call.
                if (!dtDruhy.Columns.Contains("dsdrp_rel")) { dtDruhy.Columns.Add("dsdrp_rel"); dtDruhy.Columns.Add("nsdrp_rel"); }
                DataTable dtDrp = new DataTable("drp");
                dtDrp.Load(new SqlCeCommand("SELECT drp, skratka FROM drp", conn).ExecuteReader());
                dtDrp.PrimaryKey = new[] { dtDrp.Columns["drp"] };
                HlFn.FillReportTable(dtDruhy, dtDrp);
                conn.Close();

                reportViewer1.Messages = repMessag;
                reportViewer1.LocalReport.DisplayName = "Vykaz_vymer";
                // Sources are cleared so each call registers printVV and druhyPozemkov once. These
                // names must match the dataset names in the report definition.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("printVV", dtPrint));
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("druhyPozemkov", dtDruhy));
                // nadpis takes VVnadpisPS when GeoTab.psParc is above zero and VVnadpisKN
                // otherwise. The true argument marks each parameter visible.
                reportViewer1.LocalReport.SetParameters(new[] {
                    new ReportParameter("nadpis", GeoTab.psParc > 0 ? Properties.Settings.Default.VVnadpisPS : Properties.Settings.Default.VVnadpisKN, true),
                    new ReportParameter("gpc", gpc, true),
                    new ReportParameter("poznamky", HlFn.poznVV(conn), true),
                    new ReportParameter("legendaPkk", HlFn.LegPkk(conn), true),
                    new ReportParameter("legendaStavby", HlFn.LegStvb(conn), true),
                    new ReportParameter("riesenieNadobudnutia", HlFn.getRiesParc(), true) });
            }
            reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer1.RefreshReport();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.PracAdr;
            saveFileDialog1.FileName = "VV_" + GeoTab.saveFileName + "_";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            // FilterIndex is 1-based, so 2 is the JPG entry and anything else exports PNG.
            bool jpg = saveFileDialog1.FilterIndex == 2;
            // Only the folder, with a trailing separator, and the name without extension are
            // passed on. With the default name the prefix is "VV_" + saveFileName + "_".
            string dir = Path.GetDirectoryName(saveFileDialog1.FileName) + Path.DirectorySeparatorChar;
            HlFn.rep2ImageMultiPg(jpg ? ".jpg" : ".png", jpg ? "JPEG" : "PNG", reportViewer1.LocalReport.PageCount, Properties.Settings.Default.RepImgDpi,
                Path.GetFileNameWithoutExtension(saveFileDialog1.FileName), dir, reportViewer1.LocalReport);
        }
    }
}
