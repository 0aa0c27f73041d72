// Example host of the ISKN module (BRADARIX): imports an area's FPU export (KU<area>.fpu in the
// data folder) and then calls the entry points that GeoTab5 does not call, with the activation
// code built as a host builds it. The DataDirectory must hold the module's CodebookKN.sdf.
// Usage: mono IsknHostExample.exe <DataDirectory> <area number> <data folder> <parcel>
using System;
using System.Windows.Forms;
using BRADARIX;

namespace IsknHostExample
{
    static class Program
    {
        static int Psw(string text) { return int.Parse(clsPodpora.chkPsw(text)); }

        [STAThread]
        static void Main(string[] args)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", args[0]);
            int cku = int.Parse(args[1]);
            string dataPath = args[2], parcel = args[3];
            clsEnterPoint ep = new clsEnterPoint();

            Form host = new Form { Text = "ISKN host" };
            StatusStrip strip = new StatusStrip();
            ToolStripProgressBar bar = new ToolStripProgressBar();
            ToolStripStatusLabel lbl = new ToolStripStatusLabel();
            strip.Items.AddRange(new ToolStripItem[] { bar, lbl });
            host.Controls.Add(strip);
            host.Shown += (s, e) =>
            {
                ep.reReadData(Psw(cku + dataPath + "1"), cku, dataPath, 1, bar, lbl);
                while (bar.Visible) Application.DoEvents();
                Console.WriteLine(lbl.Text);

                foreach (string b in ep.getOneStavCsv(Psw(cku + dataPath + "1" + parcel), cku, dataPath, parcel) ?? new string[0])
                    Console.WriteLine("building: " + b);
                string[] chosen = ep.startViewerBulk(Psw(cku + dataPath + "1" + "1"), cku, dataPath, 1, 1);
                Console.WriteLine("chosen: " + (chosen == null ? "(none)" : string.Join(", ", chosen)));
                ep.getInfoParc(Psw(cku + dataPath + "1" + parcel), cku, dataPath, 1, parcel);
                ep.startViewerFind(Psw(cku + dataPath + "1" + parcel), cku, dataPath, 1, parcel);
                ep.startViewerSetProp(Psw(cku + dataPath), cku, dataPath);
            };
            Application.Run(host);
        }
    }
}
