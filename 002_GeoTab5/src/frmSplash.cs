/*
 * Builds an about box. On Load it asks clsDefendGt for a licence description, picking the query by
 * GeoTab.whichLc. It then writes the product name, the assembly version, a fixed program
 * description and that licence text into one centred label.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>O programe: názov, verzia a stav licencie.</summary>
    public class frmSplash : Form
    {
        internal Label lblInfo = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 10f) };

        public frmSplash()
        {
            Text = "O programe";
            Size = new Size(460, 260);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(lblInfo);
            Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom };
            btnOk.Click += (s, e) => Close();
            Controls.Add(btnOk);
            Load += frmSplash_Load;
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            clsDefendGt dfGt = new clsDefendGt();
            string licencia;
            // Values 11 and 22 each select their own getter, and any other value uses
            // getRcVerMod(0). Each result is a sequence joined with single spaces.
            switch (GeoTab.whichLc)
            {
                case 11: licencia = string.Join(" ", dfGt.getVerMod()); break;
                case 22: licencia = string.Join(" ", dfGt.getVerSPMod()); break;
                default: licencia = string.Join(" ", dfGt.getRcVerMod(0)); break;
            }
            // A blank result or a lone "?" is replaced by the not-licensed message.
            if (licencia.Trim() == "" || licencia.Trim() == "?") licencia = "Program alebo modul programu nie je licencovaný.";
            lblInfo.Text = Application.ProductName + Environment.NewLine + "verzia " + Assembly.GetExecutingAssembly().GetName().Version
                + Environment.NewLine + Environment.NewLine + "Geometrický plán, výkaz výmer, kontrola a tlačové výstupy"
                + Environment.NewLine + Environment.NewLine + licencia;
        }
    }
}
