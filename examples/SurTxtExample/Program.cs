// Example caller of Funkcie.frmSurTxt (the coordinate-file layout dialog): shows it and prints
// what it returns. Usage: mono SurTxtExample.exe [format 0-6]
using System;
using System.Windows.Forms;

namespace SurTxtExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            byte format = args.Length > 0 ? byte.Parse(args[0]) : (byte)1;
            Funkcie.frmSurTxt dlg = new Funkcie.frmSurTxt(1, format);
            DialogResult res = dlg.ShowDialog();
            Console.WriteLine("result: " + res);
            Console.WriteLine("layout: " + dlg.Tag);
            Console.WriteLine("fields: " + dlg.polia);
            Console.WriteLine("separator: [" + dlg.separ + "]");
            Console.WriteLine("invert XY: " + dlg.invertXY);
            Console.WriteLine("trim spaces: " + dlg.trimSpaces);
            Console.WriteLine("quality code: " + dlg.doplnKval);
            Console.WriteLine("area: " + dlg.cKu + ", ZPMZ: " + dlg.cZpmz);
        }
    }
}
