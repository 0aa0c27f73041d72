/*
 * A settings dialog: the caller sets the public properties, calls ShowDialog, and reads them back
 * after OK. Load copies the properties into the controls, and the OK click copies the controls
 * back. Cancel has no handler, so the properties keep their earlier values. The SMTP fields are
 * enabled only while SMTP is chosen. The password box always opens empty, so the stored psw is
 * never shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Funkcie
{
    /// <summary>
    /// Nastavenie odosielania e-mailu: cez poštového klienta (ClientOrSet 1) alebo cez SMTP server
    /// (ClientOrSet 2). Heslo sa drží len v zašifrovanom tvare (clsCrDec2, hexadecimálne) v psw.
    /// </summary>
    public class frmSetEmail : Form
    {
        public string mailFrom { get; set; }
        public string mailServer { get; set; }
        public int mailPort { get; set; }
        public bool mailSSL { get; set; }
        public int ClientOrSet { get; set; }
        /// <summary>
        /// Holds the return value of encryptStringToBytes_AES. It is replaced only when a new
        /// password is typed.
        /// </summary>
        public string psw { get; set; }

        private RadioButton rbClient = new RadioButton { Text = "Poštový klient (MAPI)", Location = new Point(12, 10), AutoSize = true };
        private RadioButton rbSmtp = new RadioButton { Text = "SMTP server", Location = new Point(12, 34), AutoSize = true };
        private TextBox tbFrom = new TextBox { Location = new Point(130, 62), Width = 220 };
        private TextBox tbServer = new TextBox { Location = new Point(130, 90), Width = 220 };
        /// <summary>
        /// The 1 to 65535 range also bounds the int cast in btnOk_Click.
        /// </summary>
        private NumericUpDown nudPort = new NumericUpDown { Location = new Point(130, 118), Width = 80, Minimum = 1, Maximum = 65535 };
        private CheckBox chbSsl = new CheckBox { Text = "SSL", Location = new Point(220, 118), AutoSize = true };
        private TextBox tbPsw = new TextBox { Location = new Point(130, 146), Width = 220, UseSystemPasswordChar = true };
        private Button btnOk = new Button { Text = "OK", Location = new Point(194, 180), DialogResult = DialogResult.OK };
        private Button btnCancel = new Button { Text = "Zrušiť", Location = new Point(275, 180), DialogResult = DialogResult.Cancel };

        public frmSetEmail()
        {
            // Defaults are the mail client (1) and port 25, used when the caller sets nothing.
            mailFrom = ""; mailServer = ""; mailPort = 25; psw = ""; ClientOrSet = 1;
            Text = "Nastavenie e-mailu";
            ClientSize = new Size(365, 215);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { rbClient, rbSmtp, tbFrom, tbServer, nudPort, chbSsl, tbPsw, btnOk, btnCancel,
                new Label { Text = "Odosielateľ:", Location = new Point(12, 65), AutoSize = true },
                new Label { Text = "Server:", Location = new Point(12, 93), AutoSize = true },
                new Label { Text = "Port:", Location = new Point(12, 121), AutoSize = true },
                new Label { Text = "Heslo:", Location = new Point(12, 149), AutoSize = true } });
            // Enter presses OK and Esc presses Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Only rbSmtp is hooked because both radio buttons change together, and one handler
            // covers either click.
            rbSmtp.CheckedChanged += (s, e) => enabSmtp();
            Load += frmSetEmail_Load;
            // The Click handler runs before the form closes with DialogResult.OK, so the
            // properties are set when ShowDialog returns.
            btnOk.Click += btnOk_Click;
        }

        private void frmSetEmail_Load(object sender, EventArgs e)
        {
            // Any value other than 2, such as 0, selects the mail client.
            rbSmtp.Checked = ClientOrSet == 2;
            rbClient.Checked = !rbSmtp.Checked;
            tbFrom.Text = mailFrom;
            tbServer.Text = mailServer;
            // Clamps an out-of-range port, e.g. 0 becomes 1 and 70000 becomes 65535, because
            // setting Value outside the range would throw.
            nudPort.Value = Math.Max(nudPort.Minimum, Math.Min(nudPort.Maximum, mailPort));
            chbSsl.Checked = mailSSL;
            // The box is cleared on every open, so an unchanged empty box means "keep the stored
            // password".
            tbPsw.Text = "";
            enabSmtp();
        }

        private void enabSmtp()
        {
            // In client mode the fields are disabled but still copied on OK.
            tbFrom.Enabled = tbServer.Enabled = nudPort.Enabled = chbSsl.Enabled = tbPsw.Enabled = rbSmtp.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ClientOrSet = rbSmtp.Checked ? 2 : 1;
            mailFrom = tbFrom.Text.Trim();
            mailServer = tbServer.Text.Trim();
            mailPort = (int)nudPort.Value;
            mailSSL = chbSsl.Checked;
            // An empty box keeps the stored password.
            if (tbPsw.Text != "") psw = new clsCrDec2().encryptStringToBytes_AES(tbPsw.Text);
        }
    }
}
