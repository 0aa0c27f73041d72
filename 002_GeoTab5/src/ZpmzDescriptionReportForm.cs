/*
 * Shows a local report and can export it as an image. On load, five dataset tables are filled
 * first, because LoadPP reads the first rows of GP_POPIS and VYHOTOVITEL. LoadPP then looks up the
 * region and municipality names for the cadastral code in the codebook database. In the GP data
 * database it counts the new points and reads nazov2, and it passes all of these as report
 * parameters before the viewer refreshes. The nazov2 field is shared state: getPocPB writes it,
 * and LoadPP reads it right after that call. The button renders the finished report as PNG or JPEG
 * at the DPI from settings.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using Microsoft.Reporting.WinForms;
using Funkcie;

namespace GeoTab5
{
    public partial class ZpmzDescriptionReportForm : Form
    {
        repViewSk repMessag = new repViewSk();
        GtHlavFnc HlFn = new GtHlavFnc();
        DataFiles datFil = new DataFiles();
        byte parTla;
        public ZpmzDescriptionReportForm(byte par)
        {
            InitializeComponent();
            parTla = par;
        }

        /// <summary>
        /// Stays "" when getPocPB skips its queries (no ZPMZ number) or finds no supplier row for
        /// the ico.
        /// </summary>
        string nazov2 = "";
        /// <summary>
        /// Read once when the form is built and used for both DpiX and DpiY in the export device
        /// info.
        /// </summary>
        int imgDpi = Properties.Settings.Default.RepImgDpi;

        /// <summary>
        /// The tables must be filled before LoadPP, since LoadPP reads their first rows and sets
        /// parameters against the loaded report.
        /// </summary>
        private void frmTlacPPzpmz_Load(object sender, EventArgs e)
        {
            this.GP_POPISTableAdapter.Fill(this.dsRptPopGp.GP_POPIS);
            this.AUT_OVERTableAdapter.Fill(this.dsRptPopGp.AUT_OVER);
            this.VYHOTOVITELTableAdapter.Fill(this.dsRptPopGp.VYHOTOVITEL);
            this.VYHOTOVILTableAdapter.Fill(this.dsRptPopGp.VYHOTOVIL);
            this.TS_POPISTableAdapter.Fill(this.dsRptPopGp.TS_POPIS);

            reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            reportViewer1.Messages = repMessag;
            reportViewer1.LocalReport.DisplayName = "ZPMZ-rozpiska";
            LoadPP();
            // nasledovny prikaz microsoft pouziva pre tvorbu nazvu suboru pri exporte zostavy
            reportViewer1.LocalReport.DisplayName = "Rozpiska_ZPMZ"; 
            this.reportViewer1.RefreshReport();
        }

        private void LoadPP()
        {
            string kraj = "", obec = "";
            string novePb = "";
            string pc = "00";

            // With no GP_POPIS rows no parameters are set at all, and the report renders with its
            // own defaults.
            if (dsRptPopGp.GP_POPIS.Rows.Count > 0)
            {
                System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter> repPar =
                    new System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter>();
                object cku = dsRptPopGp.GP_POPIS.Rows[0]["cku"];

                // Padded to four digits, for example 12 gives "0012". An empty value gives "0000",
                // which getPocPB treats as a missing number.
                string zpmz = dsRptPopGp.GP_POPIS.Rows[0]["zpmz"].ToString().PadLeft(4, '0');
                using (SqlCeConnection conCbr = new SqlCeConnection(Properties.Settings.Default.CodebookConnectionString))
                {
                    string sqlSt = "SELECT ku.pcr,ob.nazov as obc,kr.nkr "
                    + "FROM reku ku INNER JOIN reob ob ON ku.cisob=ob.obec "
                    + "INNER JOIN rekr kr ON FLOOR(ku.okres/100)=kr.ckr WHERE ku.cisku = @cku";
                    SqlCeCommand sqlCeCmd = new SqlCeCommand(sqlSt, conCbr);
                    sqlCeCmd.Parameters.AddWithValue("@cku", cku);
                    conCbr.Open();
                    SqlCeDataReader dbRead = sqlCeCmd.ExecuteReader();
                    // If no row matches, the column reads below throw and the catch swallows the
                    // error. In that case pc stays "00" and the kraj and obec parameters are not
                    // added.
                    dbRead.Read();
                    try
                    {
                        // Padded to two digits, for example "7" gives "07". It becomes the prefix
                        // of the point numbers counted in getPocPB.
                        pc = dbRead["pcr"].ToString().Trim().PadLeft(2, '0');
                        obec = dbRead["obc"].ToString().Trim();
                        kraj = dbRead["nkr"].ToString().Trim();
                        repPar.Add(new ReportParameter("kraj", kraj, true));
                        repPar.Add(new ReportParameter("obec", obec, true));
                    }
                    catch { }
                    dbRead.Close();
                    sqlCeCmd.Dispose();
                    conCbr.Close();
                }
                using (SqlCeConnection conGp = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
                {
                    // zistenie poctu novych bodov
                    novePb = getPocPB(conGp, pc, zpmz);
                    string novyStav = HlFn.getNovStavZpz(conGp);
                    repPar.Add(new ReportParameter("novePb", novePb, true));
                    repPar.Add(new ReportParameter("novyStav", novyStav, true));
                    // Must come after getPocPB, which is what fills nazov2.
                    repPar.Add(new ReportParameter("nazov2", nazov2, true));
                }
                repPar.Add(new ReportParameter("podpisNadob", 
                    Properties.Settings.Default.ZpmzSign, true));
                reportViewer1.LocalReport.SetParameters(repPar);
            }
        }

        private string getPocPB(SqlCeConnection conGp, string sCku, string cZpmz)
        {
            string ret = "";
            // In this case only an error is shown and "" is returned, so the novePb parameter is
            // empty.
            if (String.IsNullOrEmpty(cZpmz) || (cZpmz == "0000"))
            {
                MessageBox.Show("Nie je uvedené č. ZPMZ, neviem určiť počet nových podrobných bodov.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Point-number prefix, for example "07" + "0012" gives "070012". The four
                // underscores added below make LIKE match exactly four more characters, such as
                // "0700120003".
                string sCbZpmz = sCku + cZpmz;
                SqlCeCommand sCmd = conGp.CreateCommand();
                // The SQL Substring is 1-based, so the position Len-3 is the fourth character from
                // the end of the trimmed number. For "0700120003" (length 10) that is position 7,
                // '0', which is below 5 and is counted. "0700125001" has '5' there and is not
                // counted.
                sCmd.CommandText = "Select Count([cb]) From suradnice Where " +
                    "([kod]=98 And [kod2]=3 And " +
                    "[cb] Like @cbLike And Cast(Substring(Rtrim([cb]),Len(Rtrim([cb]))-3,1) As int) < 5) " +
                    "" +
                    "And ([povod_cb] Is Null Or [povod_cb] = '') ";
                sCmd.Parameters.AddWithValue("@cbLike", sCbZpmz + "____");
                conGp.Open();
                ret = sCmd.ExecuteScalar().ToString();
                // ziskanie nazov2 vyhotoviteľa
                sCmd.CommandText = "Select [nazov2] From Dodavatel Where ico = @ico";
                // The command is reused, so @cbLike must be removed before @ico is added.
                sCmd.Parameters.Clear();
                // Takes the ico from the first VYHOTOVITEL row; Load fills that table before
                // LoadPP runs. Without a firm nazov2 stays empty.
                try
                {
                    sCmd.Parameters.AddWithValue("@ico", dsRptPopGp.VYHOTOVITEL.Rows[0]["ico"]);
                    // If no supplier matches, ExecuteScalar returns null and ToString throws. The
                    // catch then resets nazov2 to "".
                    nazov2 = sCmd.ExecuteScalar().ToString();
                }
                catch { nazov2 = ""; }
                conGp.Close();

            }
            return ret;
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.PracAdr;
            saveFileDialog1.Filter = " Jedna strana A4 *.PNG|*.PNG"
                + "| Jedna strana A4 *.JPG|*.JPG";
            saveFileDialog1.FileName = "Rozpiska_ZPMZ";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The typed extension is dropped and replaced by the one that matches the chosen
                // filter.
                string cesta = Path.GetDirectoryName(saveFileDialog1.FileName) + "\\";
                string nazovSuboru = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                string pripona = "";
                string deviceInfo = "";
                byte[] bytes = new byte[0];
                string outForm = "";
                Report report = reportViewer1.LocalReport;
                int filterIndex = saveFileDialog1.FilterIndex;
                // FilterIndex is 1-based: 1 is PNG, 2 is JPEG.
                switch (filterIndex)
                {
                    case 1:
                        pripona = ".PNG";
                        outForm = "PNG";
                        break;
                    case 2:
                        pripona = ".JPG";
                        outForm = "JPEG";
                        break;
                }

                // For example, with imgDpi 300 and PNG this gives
                // <DeviceInfo><DpiX>300</DpiX><DpiY>300</DpiY><OutputFormat>PNG</OutputFormat></DeviceInfo>.
                deviceInfo = "<DeviceInfo><DpiX>" + imgDpi + "</DpiX><DpiY>" + imgDpi +
                "</DpiY><OutputFormat>" + outForm + "</OutputFormat></DeviceInfo>";

                bytes = report.Render("Image", deviceInfo);
                // A file is written only when rendering produced bytes, and WriteAllBytes replaces
                // any existing file of that name.
                if (bytes.Length > 0)
                {
                    System.IO.File.WriteAllBytes(cesta + nazovSuboru + pripona, bytes);
                }
            }
        } //btnImage_click koniec

    }
}
