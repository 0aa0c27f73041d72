/*
 * Dialog that lists every value of one column of a code table and lets the user pick one or type a
 * new one. On OK it returns the trimmed text in udaj1Prop and inserts that text into the table
 * unless the list already holds it. Cancel leaves udaj1Prop at the passed value, or empty for
 * null. The connection is opened only if it was closed, and it is closed again afterwards.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Výber alebo doplnenie textu z jednostĺpcového číselníka (gpTsCiselnik); udaj1Prop vracia
    /// vybraný text, pri zrušení zadaný. Nový text sa do číselníka zapíše.
    /// </summary>
    public class frmGrid1Col : Form
    {
        public string udaj1Prop;
        internal ListBox lbUdaje = new ListBox { Dock = DockStyle.Fill };
        internal TextBox tbUdaj = new TextBox { Dock = DockStyle.Top };
        internal Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly string table, column;
        private readonly SqlCeConnection conn;

        public frmGrid1Col(string table, SqlCeConnection connection, string current, string header, int fontSize, string column)
        {
            this.table = table; this.column = column; conn = connection;
            udaj1Prop = current ?? "";
            Text = header;
            Size = new Size(520, 380);
            StartPosition = FormStartPosition.CenterParent;
            tbUdaj.Text = udaj1Prop;
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "Zrušiť", DialogResult = DialogResult.Cancel };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Controls.Add(lbUdaje);
            Controls.Add(tbUdaj);
            Controls.Add(bottom);
            CancelButton = btnCancel;
            Load += frmGrid1Col_Load;
            // Picking a list item copies it into the text box, so OK always reads the box, however
            // it was filled.
            lbUdaje.SelectedIndexChanged += (s, e) => { if (lbUdaje.SelectedItem != null) tbUdaj.Text = lbUdaje.SelectedItem.ToString(); };
            btnOk.Click += btnOk_Click;
        }

        private void frmGrid1Col_Load(object sender, EventArgs e)
        {
            bool zatvorit = conn.State == ConnectionState.Closed;
            if (zatvorit) conn.Open();
            // Values are kept as their ToString text, so the duplicate test in OK compares
            // strings.
            SqlCeDataReader rdr = new SqlCeCommand("SELECT [" + column + "] FROM [" + table + "] ORDER BY [" + column + "]", conn).ExecuteReader();
            while (rdr.Read()) lbUdaje.Items.Add(rdr[0].ToString());
            if (zatvorit) conn.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The text is trimmed before both the duplicate test and the insert, so " Abc " is
            // stored as "Abc".
            udaj1Prop = tbUdaj.Text.Trim();
            // Empty input returns "" and inserts nothing, yet the dialog still closes as OK
            // through the button's DialogResult. Contains is case-sensitive, so "abc" is inserted
            // even when "Abc" is already listed.
            if (udaj1Prop == "" || lbUdaje.Items.Contains(udaj1Prop)) return;
            bool zatvorit = conn.State == ConnectionState.Closed;
            if (zatvorit) conn.Open();
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO [" + table + "] ([" + column + "]) VALUES (@udaj)", conn);
            // The value is passed as a parameter, so quotes in it need no escaping.
            cmd.Parameters.AddWithValue("@udaj", udaj1Prop);
            cmd.ExecuteNonQuery();
            if (zatvorit) conn.Close();
        }
    }
}
