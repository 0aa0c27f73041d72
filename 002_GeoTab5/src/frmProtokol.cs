/*
 * Shows a titled log text in a window that cannot be edited and uses a monospaced font. A single
 * close button serves as both the accept and the cancel button, so Enter and Esc close the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>Protokol o načítaní a kontrole údajov: nadpis a text len na čítanie.</summary>
    public class frmProtokol : Form
    {
        private TextBox tbProtokol;

        public frmProtokol(string title, string text)
        {
            Text = title;
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            tbProtokol = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f),
                Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine) };
            Button btnOk = new Button { Text = "Zavrieť", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(tbProtokol);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnOk;
        }
    }
}
