/*
 * Test helpers that drive Windows Forms screens with no person present. ModalCloser polls the open
 * forms on a timer and closes each visible modal form it was not told to keep, writing its title
 * and texts to Seen. Ui reaches private fields and methods through reflection. A test keeps its
 * own screens with Keep, picks answers with Answer or Reply, fires a handler, then calls Pump so
 * queued messages run.
 */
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
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, so it also fires inside a dialog's
        /// own modal loop.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        readonly HashSet<Form> known;
        readonly HashSet<Form> handled = new HashSet<Form>();
        public readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Returns true when it set the dialog's result itself; on false the closer sets Cancel.
        /// Assigning a new delegate drops any chain Reply built.
        /// </summary>
        public Func<Form, bool> Answer = f => false;

        public ModalCloser(params Form[] keep)
        {
            known = new HashSet<Form>(keep);
            // Each modal form is answered from the message loop rather than inside the timer's
            // Tick, so that a message box the answer opens is itself answered.
            timer.Tick += (s, e) =>
            {
                // The list copy is needed because closing forms changes OpenForms; handled stops a
                // form that has not closed yet from being answered again on a later tick.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (known.Contains(f) || handled.Contains(f) || !f.Visible || !f.Modal) continue;
                    handled.Add(f);
                    var msg = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(f.Text + ": " + (msg != null ? msg.GetValue(f) + " | " : "") + string.Join(" | ", All(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t))));
                    f.BeginInvoke((Action)(() =>
                    {
                        bool answered;
                        // A throwing answer is logged in Seen and counted as unanswered, so the
                        // dialog still closes.
                        try { answered = Answer(f); }
                        catch (Exception ex) { Seen.Add("answer failed: " + ex); answered = false; }
                        if (!answered) f.DialogResult = DialogResult.Cancel;
                        f.Close();
                    }));
                }
            };
            timer.Start();
        }

        public void Keep(Form f) { known.Add(f); }

        /// <summary>Answers a message box whose text contains the given part with the given button.</summary>
        public void Reply(string part, DialogResult result)
        {
            var before = Answer;
            Answer = f =>
            {
                var msg = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                // A box whose text does not match falls through to the earlier answer, down to the
                // default cancel.
                if (msg != null && Convert.ToString(msg.GetValue(f)).Contains(part)) { f.DialogResult = result; return true; }
                return before(f);
            };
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
            // Base types are searched too, because a private base-class field is not found through
            // the derived type. If no type has the field, MissingFieldException is thrown.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // The lookup is by name alone, so args must match the method's parameters in count and
            // order.
            var m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            return m.Invoke(o, args);
        }

        /// <summary>
        /// Lets queued messages and BeginInvoke callbacks run before the test checks results.
        /// </summary>
        public static void Pump() { for (int i = 0; i < 5; i++) Application.DoEvents(); }

        /// <summary>The file dialog behind a modal form, or null.</summary>
        public static FileDialog FileDialogOf(Form f)
        {
            var owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            return owner == null ? null : owner.GetValue(f) as FileDialog;
        }

        /// <summary>Answers a file dialog with a path, as a user types it and presses Open/Save.</summary>
        public static bool AnswerFile(Form f, string path)
        {
            var fd = FileDialogOf(f);
            if (fd == null) return false;
            Get<ComboBox>(fd, "fileNameComboBox").Text = path;
            Get<Button>(fd, "openSaveButton").PerformClick();
            return true;
        }
    }
}
