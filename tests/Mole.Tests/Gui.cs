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

        /// <summary>The answer to the next file dialog; null cancels it.</summary>
        public static string FileName;

        /// <summary>Pumps messages until done() or the timeout; returns done().</summary>
        public static bool PumpUntil(Func<bool> done, int milliseconds = 60000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Answering(() =>
            {
                while (!done() && watch.ElapsedMilliseconds < milliseconds)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            });
            return done();
        }

        /// <summary>Runs the action while the dialogs it shows are answered.</summary>
        public static void Answering(Action action)
        {
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                action();
            }
        }

        /// <summary>
        /// Message boxes are answered OK (and their texts kept); file dialogs get FileName.
        /// </summary>
        private static void CloseMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add((string)text.GetValue(form));
                    Button ok = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    if (ok != null) ok.PerformClick(); else form.Close();
                }
                else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && form.Visible)
                {
                    if (FileName == null)
                    {
                        form.Close();
                        continue;
                    }
                    // The second plain ComboBox is the file name box of Mono's file dialog.
                    form.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = FileName;
                    FileName = null;
                    form.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            }
        }

        /// <summary>Clicks a toolbar button or menu item of the form by its name.</summary>
        public static void Click(Control form, string itemName)
        {
            ToolStripItem item = Items(Find<ToolStrip>(form, "toolStrip1").Items).Single(i => i.Name == itemName);
            Answering(item.PerformClick);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem)
                {
                    foreach (ToolStripItem child in Items(((ToolStripDropDownItem)item).DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
