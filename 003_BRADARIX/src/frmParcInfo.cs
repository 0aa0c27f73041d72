/*
 * Shows one parcel and the owners on its ownership sheet in two grids. Load turns the parcel text
 * into a number and splits it into a base number and a sub-number. It then reads the parcel from
 * Parcely (register C) or ParcelyE (register E, drn 2), and reads the owners whose clv equals that
 * of the first parcel row found, ordered by pcs.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARIX
{
    /// <summary>Údaje jednej parcely (C pri drn 1, E pri drn 2) s vlastníkmi jej listu vlastníctva.</summary>
    public class frmParcInfo : Form
    {
        internal DataGridView dgvParc = new DataGridView { Dock = DockStyle.Top, Height = 90, ReadOnly = true, AllowUserToAddRows = false };
        internal DataGridView dgvVlast = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly int drn;
        private readonly string cpa;

        public frmParcInfo(int drn, string findVal)
        {
            this.drn = drn;
            cpa = findVal;
            Text = clsEnterPoint.mestit + " - parcela " + (drn == 2 ? "E " : "C ") + findVal;
            Size = new Size(760, 420);
            StartPosition = FormStartPosition.CenterScreen;
            // Docking is laid out starting from the last-added control, so the parcel grid takes
            // the top, the label sits under it and the owner grid fills the rest.
            Controls.Add(dgvVlast);
            Controls.Add(new Label { Text = "Vlastníci", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(dgvParc);
            Load += frmParcInfo_Load;
        }

        private void frmParcInfo_Load(object sender, EventArgs e)
        {
            ulong num = Funkcie.Upravy.cpnum(cpa);
            DataTable parc = new DataTable(), vlast = new DataTable();
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.CodebooksKNConnectionString))
            {
                con.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM " + (drn == 2 ? "ParcelyE WHERE cpa = @cpa AND cpu = @cpu" : "Parcely WHERE cpa = @cpa"), con);
                // A number of 12305 gives cpa 123 and cpu 5; the register C query compares cpa
                // only.
                cmd.Parameters.AddWithValue("@cpa", (long)(num / 100));
                cmd.Parameters.AddWithValue("@cpu", (int)(num % 100));
                parc.Load(cmd.ExecuteReader());
                // If no parcel is found, the owner grid is bound to an empty table.
                if (parc.Rows.Count > 0)
                {
                    SqlCeCommand cmdV = new SqlCeCommand("SELECT * FROM Vlastnici WHERE clv = @clv ORDER BY pcs", con);
                    cmdV.Parameters.AddWithValue("@clv", parc.Rows[0]["clv"]);
                    vlast.Load(cmdV.ExecuteReader());
                }
            }
            dgvParc.DataSource = parc;
            dgvVlast.DataSource = vlast;
        }
    }
}
