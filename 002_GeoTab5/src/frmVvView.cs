using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Zostavený výkaz výmer (tabuľka VVtab1) v mriežke s nadpisom variantu; len na čítanie.
    /// Päť variantov podľa typu GP je tá istá obrazovka pod piatimi menami.
    /// </summary>
    public class frmVvView : Form
    {
        internal DataGridView dgvVv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        internal Label lblNadpis = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold) };
        internal DataTable dtVv = new DataTable("VVtab1");

        protected frmVvView(string nadpis)
        {
            Name = GetType().Name;
            Text = "Výkaz výmer - " + nadpis;
            Size = new Size(1000, 560);
            lblNadpis.Text = nadpis;
            Controls.Add(dgvVv);
            Controls.Add(lblNadpis);
            Load += frmVvView_Load;
        }

        private void frmVvView_Load(object sender, EventArgs e)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT skupina, clv, pkv, cpaPk, cpaE, cpaC, ds_vym, ds_drp, zm_cdi, zm_dscpa, zm_nscpa, zm_vym, ns_cpa, ns_vym, ns_drp, ns_pkk, ns_stav, ns_nadob, rozdiel, ds_pozn, ns_pozn FROM VVtab1", conn);
                dtVv.Load(cmd.ExecuteReader());
            }
            // The groups in turn, each in the order in which the statement wrote its rows (a stable sort).
            if (dtVv.Rows.Count > 0) dtVv = dtVv.AsEnumerable().OrderBy(r => r["skupina"] as int? ?? 0).CopyToDataTable();
            dgvVv.DataSource = dtVv;
        }
    }

    /// <summary>Vecné bremeno s pôvodnými parcelami.</summary>
    public class frmVvPsKnVb : frmVvView { public frmVvPsKnVb() : base(Properties.Settings.Default.VVnadpisPS + " - " + Properties.Settings.Default.VbRozsah) { } }
    /// <summary>Pôvodné parcely, bez dielov v C KN.</summary>
    public class frmVvPsKn : frmVvView { public frmVvPsKn() : base(Properties.Settings.Default.VVnadpisPS) { } }
    /// <summary>Pôvodné parcely s dielmi.</summary>
    public class frmVvPsKnDl : frmVvView { public frmVvPsKnDl() : base(Properties.Settings.Default.VVnadpisPS) { } }
    /// <summary>Diely bez vecného bremena.</summary>
    public class frmVvKnTot : frmVvView { public frmVvKnTot() : base(Properties.Settings.Default.VVnadpisTot) { } }
    /// <summary>Ostatné zmeny parciel C KN.</summary>
    public class frmVvKn : frmVvView { public frmVvKn() : base(Properties.Settings.Default.VVnadpisKN) { } }
}
