// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control and its local report), a
// renderer that no registry serves. It has no layout engine and reads no RDLC: the viewer shows
// the report's parameters and the rows of its data sources as plain text, and Render draws the
// same text into image pages (PNG, or the OutputFormat that deviceInfo asks for, one page per
// StartPage), so that the program's preview and export jobs run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Nothing here lays out a report. TextLines flattens the visible parameters and each data
    /// source's rows into lines. The viewer shows those lines, and Render paints them onto an A4
    /// image, 60 lines per page.
    /// </summary>
    public enum DisplayMode { Normal, PrintLayout }
    public enum ZoomMode { FullPage, PageWidth, Percent }
    public enum Severity { Warning, Error }

    public sealed class Warning
    {
        public string Code { get; internal set; }
        public string Message { get; internal set; }
        public Severity Severity { get; internal set; }
    }

    /// <summary>The viewer's texts, which a program may give in its own language.</summary>
    public interface IReportViewerMessages
    {
        string BackButtonToolTip { get; }
        string BackMenuItemText { get; }
        string ChangeCredentialsText { get; }
        string CurrentPageTextBoxToolTip { get; }
        string DocumentMapButtonToolTip { get; }
        string DocumentMapMenuItemText { get; }
        string ExportButtonToolTip { get; }
        string ExportMenuItemText { get; }
        string FalseValueText { get; }
        string FindButtonText { get; }
        string FindButtonToolTip { get; }
        string FindNextButtonText { get; }
        string FindNextButtonToolTip { get; }
        string FirstPageButtonToolTip { get; }
        string LastPageButtonToolTip { get; }
        string NextPageButtonToolTip { get; }
        string NoMoreMatches { get; }
        string NullCheckBoxText { get; }
        string NullValueText { get; }
        string PageOf { get; }
        string PageSetupButtonToolTip { get; }
        string PageSetupMenuItemText { get; }
        string ParameterAreaButtonToolTip { get; }
        string PasswordPrompt { get; }
        string PreviousPageButtonToolTip { get; }
        string PrintButtonToolTip { get; }
        string PrintLayoutButtonToolTip { get; }
        string PrintLayoutMenuItemText { get; }
        string PrintMenuItemText { get; }
        string ProgressText { get; }
        string RefreshButtonToolTip { get; }
        string RefreshMenuItemText { get; }
        string SearchTextBoxToolTip { get; }
        string SelectAValue { get; }
        string SelectAll { get; }
        string StopButtonToolTip { get; }
        string StopMenuItemText { get; }
        string TextNotFound { get; }
        string TotalPagesToolTip { get; }
        string TrueValueText { get; }
        string UserNamePrompt { get; }
        string ViewReportButtonText { get; }
        string ViewReportButtonToolTip { get; }
        string ZoomControlToolTip { get; }
        string ZoomMenuItemText { get; }
        string ZoomToPageWidth { get; }
        string ZoomToWholePage { get; }
    }

    public sealed class ReportParameter
    {
        public ReportParameter() { Values = new System.Collections.Specialized.StringCollection(); Visible = true; }
        public ReportParameter(string name) : this() { Name = name; }
        public ReportParameter(string name, string value) : this(name) { Values.Add(value); }
        public ReportParameter(string name, string value, bool visible) : this(name, value) { Visible = visible; }
        public string Name { get; set; }
        public System.Collections.Specialized.StringCollection Values { get; private set; }
        public bool Visible { get; set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource> { }

    /// <summary>A report: its parameters and data sources, rendered as text pages.</summary>
    public abstract class Report
    {
        readonly List<ReportParameter> parameters = new List<ReportParameter>();
        public string DisplayName { get; set; }
        internal abstract IEnumerable<ReportDataSource> Sources { get; }
        internal const int LinesPerPage = 60;

        public void SetParameters(ReportParameter parameter) { SetParameters(new[] { parameter }); }
        /// <summary>
        /// Any name is accepted and replaces an earlier parameter of the same name, whereas
        /// ReportViewer throws for a parameter that the report definition does not declare.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> newParameters)
        {
            foreach (var p in newParameters)
            {
                parameters.RemoveAll(x => x.Name == p.Name);
                parameters.Add(p);
            }
        }

        /// <summary>The parameters given so far, by name.</summary>
        public IList<ReportParameter> GetParameters() { return parameters.AsReadOnly(); }

        /// <summary>The report as text lines: its name, parameters and every data source's rows.</summary>
        public IList<string> TextLines()
        {
            var lines = new List<string>();
            lines.Add(DisplayName ?? "");
            foreach (var p in parameters.Where(x => x.Visible))
                lines.Add(p.Name + ": " + string.Join(", ", p.Values.Cast<string>()));
            foreach (var ds in Sources)
            {
                lines.Add("");
                lines.Add("[" + ds.Name + "]");
                var table = TableOf(ds.Value);
                if (table == null) continue;
                lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRowView r in table.DefaultView)
                    lines.Add(string.Join(" | ", r.Row.ItemArray.Select(v => Convert.ToString(v))));
            }
            return lines;
        }

        static DataTable TableOf(object value)
        {
            var bs = value as BindingSource;
            if (bs != null)
            {
                var ds = bs.DataSource as DataSet;
                if (ds != null && !string.IsNullOrEmpty(bs.DataMember)) return ds.Tables[bs.DataMember];
                value = bs.DataSource;
            }
            var t = value as DataTable;
            if (t != null) return t;
            var v = value as DataView;
            return v != null ? v.Table : null;
        }

        public int PageCount { get { return Math.Max(1, (TextLines().Count + LinesPerPage - 1) / LinesPerPage); } }

        public byte[] Render(string format) { return Render(format, null); }

        public byte[] Render(string format, string deviceInfo)
        {
            string mime, enc, ext; string[] streams; Warning[] warnings;
            return Render(format, deviceInfo, out mime, out enc, out ext, out streams, out warnings);
        }

        /// <summary>Draws one page of the report's text (StartPage, 1 by default) as an image of an A4 page.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // The format argument is never read, so "PDF" or "Excel" still yields one PNG (or
            // OutputFormat) page, whereas ReportViewer renders the whole report in the named
            // format; DpiX also sets the pixel size, e.g. 96 gives 793 by 1122.
            int dpi = 96, page = 1;
            string output = "PNG";
            if (!string.IsNullOrEmpty(deviceInfo))
            {
                var x = XElement.Parse(deviceInfo);
                int v;
                if (x.Element("DpiX") != null && int.TryParse(x.Element("DpiX").Value, out v)) dpi = v;
                if (x.Element("StartPage") != null && int.TryParse(x.Element("StartPage").Value, out v)) page = v;
                if (x.Element("OutputFormat") != null) output = x.Element("OutputFormat").Value.Trim().ToUpperInvariant();
            }
            var lines = TextLines();
            if (page < 1 || (page - 1) * LinesPerPage >= Math.Max(lines.Count, 1))
                throw new ArgumentOutOfRangeException("deviceInfo", "The page " + page + " does not exist.");
            ImageFormat fmt = output == "JPEG" || output == "JPG" ? ImageFormat.Jpeg : output == "BMP" ? ImageFormat.Bmp
                : output == "TIFF" ? ImageFormat.Tiff : output == "GIF" ? ImageFormat.Gif : ImageFormat.Png;
            mimeType = "image/" + (fmt == ImageFormat.Jpeg ? "jpeg" : output.ToLowerInvariant());
            fileNameExtension = fmt == ImageFormat.Jpeg ? "jpg" : output.ToLowerInvariant();
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            int w = (int)(8.27 * dpi), h = (int)(11.69 * dpi);
            using (var bmp = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericMonospace, 9f))
            {
                bmp.SetResolution(dpi, dpi);
                g.Clear(Color.White);
                float y = dpi * 0.5f, step = font.GetHeight(g);
                foreach (var line in lines.Skip((page - 1) * LinesPerPage).Take(LinesPerPage))
                {
                    g.DrawString(line, font, Brushes.Black, dpi * 0.5f, y);
                    y += step;
                }
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, fmt);
                    return ms.ToArray();
                }
            }
        }
    }

    public sealed class LocalReport : Report
    {
        readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        public ReportDataSourceCollection DataSources { get { return dataSources; } }
        /// <summary>
        /// ReportPath and ReportEmbeddedResource are kept but never read, whereas ReportViewer
        /// loads its layout from the RDLC they name.
        /// </summary>
        public string ReportEmbeddedResource { get; set; }
        public string ReportPath { get; set; }
        internal override IEnumerable<ReportDataSource> Sources { get { return dataSources; } }
    }

    /// <summary>The viewer: the report's text in a read-only box.</summary>
    public class ReportViewer : UserControl
    {
        readonly LocalReport localReport = new LocalReport();
        readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };

        public ReportViewer() { Controls.Add(text); }

        public LocalReport LocalReport { get { return localReport; } }
        public IReportViewerMessages Messages { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public DisplayMode DisplayMode { get; private set; }
        /// <summary>
        /// The mode is only stored and the text box looks the same in PrintLayout, unlike
        /// ReportViewer, which switches to a print preview; Messages, ZoomMode and ZoomPercent are
        /// likewise stored and never read.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; }

        /// <summary>Shows the report's current text.</summary>
        public void RefreshReport() { text.Lines = localReport.TextLines().ToArray(); }

        /// <summary>The text the viewer shows.</summary>
        public string ShownText { get { return text.Text; } }
    }
}
