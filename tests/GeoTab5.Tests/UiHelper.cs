using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GeoTab5.Tests
{
    /// <summary>Closes the modal windows (message boxes, dialogs) that a handler opens, recording their texts.</summary>
    internal sealed class ModalCloser : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        readonly HashSet<Form> known;
        public readonly List<string> Seen = new List<string>();
        public Func<Form, bool> Answer = f => false;

        public ModalCloser(params Form[] keep)
        {
            known = new HashSet<Form>(keep);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (known.Contains(f) || !f.Visible || !f.Modal) continue;
                    var msg = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(f.Text + ": " + (msg != null ? msg.GetValue(f) + " | " : "") + string.Join(" | ", All(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t))));
                    if (!Answer(f)) f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
            };
            timer.Start();
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (var y in All(x)) yield return y; }
        }

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    internal static class Ui
    {
        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            return m.Invoke(o, args);
        }

        public static void Pump() { for (int i = 0; i < 5; i++) Application.DoEvents(); }
    }
}
