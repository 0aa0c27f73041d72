/*
 * Builds six strings that identify this computer: the Linux machine-id, the first non-loopback MAC
 * address, the machine name, the user name, the processor count and the OS version text. The text
 * values pass through hex, so every entry contains only hexadecimal digits. An entry is empty when
 * its source is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

namespace GeoTab5
{
    /// <summary>Identifikátory tohto počítača pre registráciu programu.</summary>
    public class Defend
    {
        /// <summary>
        /// Šesť identifikátorov v šestnástkovom tvare: počítača, sieťovej karty, mena počítača,
        /// používateľa, počtu procesorov a systému.
        /// </summary>
        public string[] getSysInfo()
        {
            // The first machine-id file that exists is used. If neither exists, the value stays
            // "".
            string machine = "";
            foreach (string f in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                if (File.Exists(f)) { machine = File.ReadAllText(f).Trim(); break; }
            // PhysicalAddress.ToString already gives hex digits without separators. Interfaces
            // reporting an empty address are skipped.
            string mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a != "") ?? "";
            // "X2" gives at least two digits, e.g. 8 processors give "08" and 16 give "10".
            return new[] { hex(machine), mac, hex(Environment.MachineName), hex(Environment.UserName),
                Environment.ProcessorCount.ToString("X2"), hex(Environment.OSVersion.VersionString) };
        }

        private static string hex(string s)
        {
            // Text made only of hex digits (including "") passes through unchanged. Otherwise the
            // UTF-8 bytes become uppercase hex pairs, e.g. "PC" gives "5043".
            if (s.All(Uri.IsHexDigit)) return s;
            return BitConverter.ToString(Encoding.UTF8.GetBytes(s)).Replace("-", "");
        }
    }
}
