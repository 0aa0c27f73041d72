/*
 * Copies every file in the Geoplot folder next to the program into a folder the user picks, and
 * returns a text log with one line per file. A target file is overwritten unless its last write
 * time is later than the source's; in that case it is kept and logged as a newer definition. Only
 * top-level files are copied, and subfolders are not searched.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Geoplot - definície: skopíruje definície pre Geoplot, ktoré prichádzajú s programom (priečinok
    /// Geoplot programu), do priečinka definícií Geoplotu, ktorý zvolí používateľ; novšie ponechá.
    /// </summary>
    public class frmGeoplotModif : Form
    {
        internal TextBox tbCiel = new TextBox { Width = 300 };
        internal TextBox tbProtokol = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        internal Button btnCiel = new Button { Text = "...", Width = 30 }, btnAktualizuj = new Button { Text = "Aktualizovať", Width = 100 };

        public frmGeoplotModif()
        {
            Name = "frmGeoplotModif";
            Text = "Geoplot - definície";
            Size = new Size(640, 360);
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { new Label { Text = "Priečinok Geoplotu:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, tbCiel, btnCiel, btnAktualizuj });
            Controls.Add(tbProtokol);
            Controls.Add(top);
            btnCiel.Click += (s, e) => { FolderBrowserDialog f = new FolderBrowserDialog(); if (f.ShowDialog() == DialogResult.OK) tbCiel.Text = f.SelectedPath; };
            btnAktualizuj.Click += (s, e) => tbProtokol.Text = Aktualizuj(Path.Combine(Application.StartupPath, "Geoplot"), tbCiel.Text);
        }

        /// <summary>
        /// Returns a message instead of throwing when a folder is missing, and the target folder is
        /// checked first. If the source holds no files, the result is an empty string.
        /// </summary>
        internal static string Aktualizuj(string zdroj, string ciel)
        {
            if (!Directory.Exists(ciel)) return "Priečinok Geoplotu " + ciel + " neexistuje.";
            if (!Directory.Exists(zdroj)) return "Definície programu sa nenašli (" + zdroj + ").";
            string prot = "";
            foreach (string f in Directory.GetFiles(zdroj))
            {
                string c = Path.Combine(ciel, Path.GetFileName(f));
                // Times are compared in UTC so that local time settings do not affect the result.
                // When the times are equal the target does not count as newer, so the file is
                // copied again.
                if (File.Exists(c) && File.GetLastWriteTimeUtc(c) > File.GetLastWriteTimeUtc(f)) { prot += Path.GetFileName(f) + " - ponechaná novšia definícia" + Environment.NewLine; continue; }
                // Overwrite is needed because an older target file may already exist.
                File.Copy(f, c, true);
                prot += Path.GetFileName(f) + " - aktualizovaná" + Environment.NewLine;
            }
            return prot;
        }
    }
}
