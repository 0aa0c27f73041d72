/*
 * Lets the user pick a building-kind code. On load, a combo box is filled from table drs and
 * preselects the code in kodStavProperty, so the caller must set it before showing the form. Two
 * text boxes mirror the selected text and code, and each selection change writes the chosen code
 * back to the property.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace GeoTab5
{
    public partial class frmDruhStavby : Form
    {
        public frmDruhStavby()
        {
            InitializeComponent();
        }

        SqlCeConnection conCe = new SqlCeConnection(global::GeoTab5.Properties.Settings.Default.GPdataConStr);  

        SqlCeDataAdapter daKodSt = new SqlCeDataAdapter();
        DataTable dtDruhStav = new DataTable("dtDruhStav");
        short stvbKod1;

        public short kodStavProperty
        {
            get { return stvbKod1; }
            set { stvbKod1 = value; }
        }

        private void frmDruhStavby_Load(object sender, EventArgs e)
        {
            daKodSt = new SqlCeDataAdapter("SELECT drs,popall FROM drs ORDER BY drs", conCe);
            daKodSt.Fill(dtDruhStav);

            cbKodStav.DataSource = dtDruhStav;
            cbKodStav.DisplayMember = "popall";
            cbKodStav.ValueMember = "drs";

            // This only works after ValueMember is set above, because the value is matched against
            // the drs column.
            cbKodStav.SelectedValue = kodStavProperty;

            tbDruhStav.DataBindings.Add("Text", this.cbKodStav, "Text");
            tbKod.DataBindings.Add("Text", this.cbKodStav, "SelectedValue");

            try
            {
                // Re-reads the combo box so the property matches what it shows. If nothing is
                // selected, the exception is swallowed and the preset value is kept.
                stvbKod1 = short.Parse(cbKodStav.SelectedValue.ToString());
            }
            catch
            {
            }
        }

        private void cbKodStav_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The unboxing cast succeeds only if drs holds Int16 values. Otherwise the
                // previous code is kept.
                kodStavProperty = (short)cbKodStav.SelectedValue;
            }
            catch
            {
            }
        }
    }
}
