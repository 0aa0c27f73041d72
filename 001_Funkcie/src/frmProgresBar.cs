/*
 * Builds a fixed dialog in code, with a label and a progress bar and no close box. The constructor
 * sets the range and step size, pbSetup resets the bar, pbStep advances it once per item, and
 * pbComplete fills the bar and closes the dialog. Each of pbSetup and pbStep calls Refresh, so the
 * form repaints at once instead of waiting for the message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Funkcie
{
    /// <summary>
    /// Okno priebehu dlhšej práce: pbSetup nastaví nadpis, pbStep posunie pruh o krok s popisom,
    /// pbComplete okno zavrie.
    /// </summary>
    public class frmProgresBar : Form
    {
        private ProgressBar progressBar1;
        private Label lblStep;

        public frmProgresBar(int count, int step)
        {
            this.Text = "Priebeh";
            this.ClientSize = new Size(420, 70);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            lblStep = new Label { Location = new Point(10, 8), Size = new Size(400, 18) };
            // Maximum is at least 1, so a count of 0 still gives a valid range.
            progressBar1 = new ProgressBar { Location = new Point(10, 32), Size = new Size(400, 22), Minimum = 0, Maximum = Math.Max(count, 1), Step = step };
            this.Controls.Add(lblStep);
            this.Controls.Add(progressBar1);
        }

        public void pbSetup(string title)
        {
            this.Text = title;
            progressBar1.Value = 0;
            this.Refresh();
        }

        public void pbStep(string label)
        {
            lblStep.Text = label;
            // The bar stays put if a step would pass Maximum, e.g. with Maximum 10, step 3 and
            // value 9, the value stays at 9.
            if (progressBar1.Value + progressBar1.Step <= progressBar1.Maximum) progressBar1.PerformStep();
            this.Refresh();
        }

        public void pbComplete()
        {
            progressBar1.Value = progressBar1.Maximum;
            this.Close();
        }
    }
}
