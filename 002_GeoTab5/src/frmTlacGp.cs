/*
 * Shows a printable report built from five GP description tables. On Load the base class reads
 * GP_POPIS, VYHOTOVITEL, ADRESA, VYHOTOVIL and AUT_OVER into its own DataSet, registers each as a
 * report data source of the same name and shows it in print layout. Image export renders the
 * report at the configured DPI in the chosen format. Its constructor is protected, so each screen
 * is a subclass that supplies only the window title, the report display name and a byte stored in
 * parTla. frmObalkaGp fixes that byte at 1 and frmZaznamOver at 2.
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
    /// Tlačové výstupy z údajov GP (GP_POPIS, VYHOTOVITEL, ADRESA, VYHOTOVIL, AUT_OVER) v prehliadači
    /// zostáv, s exportom do obrázka: obal GP a záznam o overovacom konaní.
    /// </summary>
    public class frmTlacGp : Form
    {
        internal ReportViewer reportViewer1 = new ReportViewer { Dock = DockStyle.Fill, Name = "reportViewer1" };
        internal Button btnImage = new Button { Text = "Export do obrázka", Width = 150 };
        internal SaveFileDialog saveFileDialog1 = new SaveFileDialog { Filter = "Obrázok PNG (*.png)|*.png|Obrázok JPG (*.jpg)|*.jpg" };
        internal readonly DataSet dsGp = new DataSet("dsTlacGp");
        private readonly string nazov;
        protected readonly byte parTla;

        protected frmTlacGp(string titul, string nazovZostavy, byte par)
        {
            // Each subclass window is named after its own type.
            Name = GetType().Name;
            Text = titul;
            nazov = nazovZostavy;
            parTla = par;
            Size = new Size(900, 620);
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            top.Controls.Add(btnImage);
            Controls.Add(reportViewer1);
            Controls.Add(top);
            Load += frmTlacGp_Load;
            btnImage.Click += btnImage_Click;
        }

        private void frmTlacGp_Load(object sender, EventArgs e)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                conn.Open();
                foreach (string tab in new[] { "GP_POPIS", "VYHOTOVITEL", "ADRESA", "VYHOTOVIL", "AUT_OVER" })
                {
                    // The DataSet table and its report data source share the table name, which the
                    // report's datasets refer to.
                    DataTable dt = dsGp.Tables.Add(tab);
                    dt.Load(new SqlCeCommand("SELECT * FROM " + tab, conn).ExecuteReader());
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(tab, dt));
                }
            }
            reportViewer1.Messages = new repViewSk();
            reportViewer1.LocalReport.DisplayName = nazov;
            reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer1.RefreshReport();
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.PracAdr;
            saveFileDialog1.FileName = nazov;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            int dpi = Properties.Settings.Default.RepImgDpi;
            string outForm = saveFileDialog1.FilterIndex == 2 ? "JPEG" : "PNG";
            // The device-info XML sets both resolutions to RepImgDpi and the format to JPEG for
            // the second filter entry, or PNG otherwise. The rendered bytes replace the chosen
            // file.
            byte[] bytes = reportViewer1.LocalReport.Render("Image", "<DeviceInfo><DpiX>" + dpi + "</DpiX><DpiY>" + dpi + "</DpiY><OutputFormat>" + outForm + "</OutputFormat></DeviceInfo>");
            File.WriteAllBytes(saveFileDialog1.FileName, bytes);
        }
    }

    /// <summary>Obal geometrického plánu.</summary>
    public class frmTlacObaly : frmTlacGp
    {
        /// <summary>
        /// This is the standard cover: the title and report name are fixed and the caller supplies
        /// the byte.
        /// </summary>
        public frmTlacObaly(byte par) : base("Obal geometrického plánu", "Obal_GP", par) { }
        /// <summary>
        /// Lets frmObalkaGp reuse the cover screen with its own A3 title and report name.
        /// </summary>
        protected frmTlacObaly(string titul, string nazov, byte par) : base(titul, nazov, par) { }
    }

    /// <summary>Obal GP vo formáte A3 (agenda).</summary>
    public class frmObalkaGp : frmTlacObaly { public frmObalkaGp() : base("Obal GP - formát A3", "Obal_GP_A3", 1) { } }

    /// <summary>Záznam o overovacom konaní.</summary>
    public class frmTlacOver : frmTlacGp
    {
        /// <summary>
        /// The verification record screen; frmZaznamOver calls this constructor with 2.
        /// </summary>
        public frmTlacOver(byte par) : base("Záznam o overovacom konaní", "Zaznam_o_overeni", par) { }
    }

    /// <summary>Záznam o overovacom konaní (agenda).</summary>
    public class frmZaznamOver : frmTlacOver { public frmZaznamOver() : base(2) { } }
}
