/*
 * Fixed-size dialog centered on screen, with no control box, showing one centered message that
 * setMsg replaces.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>Okno s hlásením o priebehu (konfigurácia po aktualizácii).</summary>
    public class frmMessages : Form
    {
        private Label lblMsg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public frmMessages()
        {
            Size = new Size(420, 120);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            Controls.Add(lblMsg);
        }

        public void setMsg(string msg)
        {
            lblMsg.Text = msg;
            // Refresh repaints the label at once, so the new text appears even while the caller
            // keeps the UI thread busy.
            lblMsg.Refresh();
        }
    }
}
