using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Mole.Tests
{
    /// <summary>
    /// Runs the message loop for a test, closing the message boxes the code shows and keeping
    /// their texts.
    /// </summary>
    public static class Gui
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Pumps messages until done() or the timeout; returns done().</summary>
        public static bool PumpUntil(Func<bool> done, int milliseconds = 60000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                while (!done() && watch.ElapsedMilliseconds < milliseconds)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            return done();
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                    form.Close();
                }
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
