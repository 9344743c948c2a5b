using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FloodArea.Tests
{
    /// <summary>
    /// Answers every modal window (message boxes, dialogs) that the code under test opens on the
    /// test's thread: a WinForms timer ticks inside the modal loop, records the window's caption
    /// and text and lets the given handler answer it (default: close it).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Func<Form, bool> answer;
        public readonly List<string> Seen = new List<string>();

        public Dialogs(Func<Form, bool> answer = null)
        {
            this.answer = answer;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || f.Tag as string == "answered") continue;
                    if (answer != null && !answer(f)) continue;
                    f.Tag = "answered";
                    Seen.Add(f.Text + ": " + MessageText(f));
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
            };
            timer.Start();
        }

        /// <summary>The text of a message box (Mono keeps it in a private field).</summary>
        public static string MessageText(Form f)
        {
            var field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? "" : (string)field.GetValue(f);
        }

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }
}
