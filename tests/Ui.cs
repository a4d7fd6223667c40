using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Forms, message boxes and the working directory are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MapTools.Tests
{
    /// <summary>
    /// Works a form as a user does: presses its buttons, types a path into each file dialog that
    /// opens and closes each message box, keeping the box's text.
    /// </summary>
    static class Ui
    {
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Runs act, typing paths in turn into the file-name box of each file dialog, and waits
        // until boxes message boxes have been closed; gives back their texts. A file dialog
        // with no path left is cancelled, and its title given back.
        public static List<string> Answer(Action act, int boxes, params string[] paths)
        {
            var texts = new List<string>();
            var queue = new Queue<string>(paths);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                FieldInfo text = top == null ? null : top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                var name = top == null ? null : All(top).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (text != null)
                {
                    texts.Add((string)text.GetValue(top));
                    top.Close();
                }
                else if (name != null && queue.Count > 0)
                {
                    name.Text = queue.Dequeue();
                    All(top).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
                else if (name != null)
                {
                    texts.Add(top.Text);
                    All(top).OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                }
            };
            timer.Start();
            try
            {
                act();
                Until(() => texts.Count >= boxes);
            }
            finally
            {
                timer.Stop();
            }
            Assert.Empty(queue);
            return texts;
        }

        public static List<string> Press(Form form, string button, int boxes, params string[] paths)
        {
            return Answer(() => Find<Button>(form, button).PerformClick(), boxes, paths);
        }

        // Pumps the message loop until done holds, for the background workers' events.
        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                {
                    yield return child;
                }
            }
        }
    }
}
