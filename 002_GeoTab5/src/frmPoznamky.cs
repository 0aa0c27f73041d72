/*
 * Edits one parcel note in a dialog. The constructor seeds the box from the given note, and OK
 * copies the trimmed box text into pozProperty. Cancel, Esc or closing the window leaves
 * pozProperty at its starting text, so callers can read it after ShowDialog in every case.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>Poznámka k parcele; pozProperty vracia upravený text, pri zrušení pôvodný.</summary>
    public class frmPoznamky : Form
    {
        public string pozProperty;
        internal TextBox tbPozn = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };

        public frmPoznamky(string note, string parcel)
        {
            // A null note starts the box empty and is also what a cancelled dialog returns.
            pozProperty = note ?? "";
            Text = "Poznámka k parcele " + parcel;
            Size = new Size(480, 260);
            StartPosition = FormStartPosition.CenterParent;
            tbPozn.Text = pozProperty;
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Zrušiť", DialogResult = DialogResult.Cancel };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Controls.Add(tbPozn);
            Controls.Add(bottom);
            CancelButton = btnCancel;
            // Only OK changes the result, and it trims the text, so "  ab " is returned as "ab".
            btnOk.Click += (s, e) => pozProperty = tbPozn.Text.Trim();
        }
    }
}
