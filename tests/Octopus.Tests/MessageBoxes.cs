using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Octopus.Tests
{
    /// <summary>
    /// Answers the message boxes a screen shows while a test drives it: each one is closed with its
    /// first button (OK, or Yes) and its text is kept. A modal screen other than a message box is
    /// handed once to onDialog.
    /// </summary>
    internal static class MessageBoxes
    {
        public static List<string> Answer(Action action, Action<Form> onDialog = null)
        {
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            bool dialogHandled = onDialog == null;
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        if (!form.Visible || !answered.Add(form))
                            continue;
                        texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        form.Controls.OfType<Button>().First().PerformClick();
                    }
                    else if (!dialogHandled && form.Modal && form.Visible)
                    {
                        dialogHandled = true;
                        // Run after this tick, so that the message boxes the dialog shows are answered too.
                        Form dialog = form;
                        dialog.BeginInvoke(new Action(() =>
                        {
                            try { onDialog(dialog); }
                            catch (Exception ex) { failure = ex; dialog.Close(); }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
            return texts;
        }
    }
}
