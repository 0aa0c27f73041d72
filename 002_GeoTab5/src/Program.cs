using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GeoTab5
{
    static class Program
    {
        /// <summary>Databázové súbory, ktoré prichádzajú s programom a používajú sa z priečinka údajov.</summary>
        internal static readonly string[] databazy = { "GPdata.sdf", "Codebook.sdf", "CodebookKN.sdf", "Zakazky.db3" };

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            prepareData();
            keepSettings();
            if (args.Length > 0) Application.Run(new GeoTab(args));
            else Application.Run(new GeoTab());
        }

        /// <summary>
        /// Nastaví DataDirectory na priečinok údajov používateľa (%APPDATA%\Codebook, ako ho používa
        /// bakGpData) s priečinkom obrázkov a doplní doň chýbajúce databázy z priečinka programu.
        /// </summary>
        internal static string prepareData()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Codebook");
            Directory.CreateDirectory(Path.Combine(dir, "Gt5Img"));   // obrázky (logo firmy), ktoré sa zálohujú s číselníkmi
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            foreach (string db in databazy)
            {
                string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, db);
                if (!File.Exists(Path.Combine(dir, db)) && File.Exists(src)) File.Copy(src, Path.Combine(dir, db));
            }
            return dir;
        }

        /// <summary>
        /// Spustenie dokumentu (PDF príručky): pod Mono ho Process.Start neodovzdá systému, preto ho
        /// otvorí otvárač pracovnej plochy xdg-open.
        /// </summary>
        internal static ProcessStartInfo dokument(string subor)
        {
            if (Type.GetType("Mono.Runtime") == null) return new ProcessStartInfo(subor);
            return new ProcessStartInfo("xdg-open", "\"" + Path.GetFullPath(subor.Replace('\\', Path.DirectorySeparatorChar)) + "\"") { UseShellExecute = false };
        }

        /// <summary>
        /// Mono zapíše pri Save() textové nastavenia, ktoré neboli v tom istom behu priradené, ako prázdne:
        /// každé nastavenie oboch tried sa preto raz priradí samo sebe.
        /// </summary>
        internal static void keepSettings()
        {
            foreach (ApplicationSettingsBase s in new ApplicationSettingsBase[] { Properties.Settings.Default, BRADARIX.Properties.Settings.Default })
                foreach (SettingsProperty p in s.Properties) s[p.Name] = s[p.Name];
        }
    }
}
