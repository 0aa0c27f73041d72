// Stand-in for the program's update library (UpdateMe). updateChck reads the version file at
// the update location and reports a newer version when one is offered; where the location can't
// be reached it finds none. SettingsIO saves and restores the entry program's user settings
// around an update.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace UpdateMe
{
    public static class updateChck
    {
        /// <summary>The version file's fields: version; product; date; package location; package file.</summary>
        public static string[] info = new string[5];

        /// <summary>
        /// Reads url + versionFile (one line "version;product;date;package location;package file")
        /// and returns 1 when it offers a version newer than current, 0 when not, -1 when the
        /// location can't be read.
        /// </summary>
        public static int checkForUpd(string url, Version current, string folder, string product, string versionFile)
        {
            string text;
            try
            {
                using (var wc = new WebClient()) text = wc.DownloadString(url + versionFile);
            }
            catch (Exception)
            {
                return -1;
            }
            string[] f = text.Trim().Split(';');
            Version offered;
            if (f.Length < 5 || !Version.TryParse(f[0].Trim(), out offered)) return -1;
            info = f.Select(s => s.Trim()).ToArray();
            return offered > current ? 1 : 0;
        }

        /// <summary>Downloads the package into the program's folder and starts the updater with the arguments to pass on.</summary>
        public static void installUpdateRestart(string packageLocation, string packageFile, string folder, string product, string programPath, string argsPass, string updater, int check)
        {
            using (var wc = new WebClient()) wc.DownloadFile(packageLocation + packageFile, Path.Combine(folder, packageFile));
            Process.Start(updater, "\"" + Path.Combine(folder, packageFile) + "\" \"" + programPath + "\" " + argsPass);
        }
    }

    /// <summary>Exports and imports the user-scoped settings of the program's assemblies.</summary>
    public static class SettingsIO
    {
        static ApplicationSettingsBase[] All()
        {
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
                .Where(t => typeof(ApplicationSettingsBase).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => t.GetProperty("Default", BindingFlags.Public | BindingFlags.Static))
                .Where(p => p != null).Select(p => (ApplicationSettingsBase)p.GetValue(null)).ToArray();
        }

        static bool IsUser(SettingsProperty p) { return p.Attributes.Contains(typeof(UserScopedSettingAttribute)); }

        public static void Export(string path)
        {
            var root = new XElement("settings");
            foreach (var s in All())
                foreach (SettingsProperty p in s.Properties)
                    if (IsUser(p))
                    {
                        var v = s[p.Name];
                        var conv = System.ComponentModel.TypeDescriptor.GetConverter(p.PropertyType);
                        root.Add(new XElement("setting", new XAttribute("class", s.GetType().FullName), new XAttribute("name", p.Name),
                            v == null ? "" : conv.ConvertToInvariantString(v)));
                    }
            root.Save(path);
        }

        public static void Import(string path)
        {
            if (!File.Exists(path)) return;
            var root = XElement.Load(path);
            foreach (var s in All())
            {
                foreach (var e in root.Elements("setting").Where(x => (string)x.Attribute("class") == s.GetType().FullName))
                {
                    var p = s.Properties[(string)e.Attribute("name")];
                    if (p == null || !IsUser(p)) continue;
                    var conv = System.ComponentModel.TypeDescriptor.GetConverter(p.PropertyType);
                    s[p.Name] = conv.ConvertFromInvariantString(e.Value);
                }
                s.Save();
            }
        }
    }
}
