using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SELDAREL.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: clicks items by name and answers the modal
    /// dialogs that open, in order, while an action runs.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Mono's file dialog opens on the desktop folder when the folder it last showed is gone
        /// (a deleted checkout or test folder) and refuses every file while that folder is missing.
        /// </summary>
        static Ui()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        public static frmMain Main(string user, int isAdmin)
        {
            var main = new frmMain(user, isAdmin);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Runs action; each dialog that opens meanwhile goes to the next handler. A handler runs
        /// from the dialog's message queue, so a dialog it opens in turn reaches the next one. A
        /// dialog still open after a minute is closed and the run fails.
        /// </summary>
        public static void Run(Action action, params Action<Form>[] dialogs)
        {
            var queue = new Queue<Action<Form>>(dialogs);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var opened = new List<Form>();
            var errors = new List<Exception>();
            var deadline = DateTime.Now.AddMinutes(1);
            var timer = new System.Windows.Forms.Timer {Interval = 100};
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(form);
                    opened.Add(form);
                    var handler = queue.Count > 0 ? queue.Dequeue() : f => { throw new Exception("Unexpected dialog: " + Texts(f)); };
                    form.BeginInvoke((Action) (() =>
                    {
                        try
                        {
                            handler(form);
                        }
                        catch (Exception ex)
                        {
                            errors.Add(ex);
                            form.Close();
                        }
                    }));
                }
                if (DateTime.Now > deadline)
                {
                    errors.Add(new TimeoutException("Dialog left open: " + string.Join(", ", opened.Where(f => f.Visible).Select(Texts))));
                    opened.Where(f => f.Visible).ToList().ForEach(f => f.Close());
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (errors.Count > 0)
                throw new AggregateException(errors);
            Assert.True(queue.Count == 0, queue.Count + " expected dialog(s) did not open");
        }

        /// <summary>A FarsiMessegeBox whose text holds expected, answered with button.</summary>
        public static Action<Form> Message(string expected, string button = "تأیید")
        {
            return form =>
            {
                Assert.Contains(Persian(expected), Persian(Texts(form)));
                Find<Button>(form, b => b.Text == button).PerformClick();
            };
        }

        /// <summary>A file dialog given a path (several as "a" "b"), then Open or Save.</summary>
        public static Action<Form> Pick(string path)
        {
            return form =>
            {
                Find<ComboBox>(form, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(form, b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        public static void Click(Form form, string name)
        {
            var item = Items(form).FirstOrDefault(i => i.Name == name);
            if (item != null)
                item.PerformClick();
            else
                Find<Button>(form, b => b.Name == name).PerformClick();
        }

        public static bool Enabled(Form form, string name)
        {
            return Items(form).Single(i => i.Name == name).Enabled;
        }

        public static string Label(Form form, string name)
        {
            return Items(form).Single(i => i.Name == name).Text;
        }

        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            return All(root).OfType<T>().First(match);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return Find<T>(root, c => c.Name == name);
        }

        /// <summary>The rows of a form's grid (RadGridView or DataGridView) as cell texts.</summary>
        public static List<string[]> Rows(Control root, string gridName)
        {
            var grid = Grid(root, gridName);
            return grid.Rows.Cast<DataGridViewRow>()
                       .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray())
                       .ToList();
        }

        /// <summary>Puts the user on the grid row whose first cell is key.</summary>
        public static void Select(Control root, string gridName, object key)
        {
            var grid = Grid(root, gridName);
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == key.ToString());
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        public static void Wait(double seconds)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Arabic yeh and kaf read as their Persian forms, as a reader sees them.</summary>
        public static string Persian(string text)
        {
            return text.Replace('\u064A', '\u06CC').Replace('\u0643', '\u06A9');
        }

        public static string Texts(Control root)
        {
            return string.Join(" | ", new[] {root.Text}.Concat(All(root).Select(c => c.Text)));
        }

        private static DataGridView Grid(Control root, string gridName)
        {
            var grid = Find<Control>(root, gridName);
            return grid as DataGridView ?? All(grid).OfType<DataGridView>().First();
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child))
                    yield return grandChild;
            }
        }

        private static IEnumerable<ToolStripItem> Items(Form form)
        {
            return All(form).OfType<ToolStrip>().SelectMany(s => Items(s.Items.Cast<ToolStripItem>()));
        }

        private static IEnumerable<ToolStripItem> Items(IEnumerable<ToolStripItem> items)
        {
            foreach (var item in items)
            {
                yield return item;
                var menu = item as ToolStripDropDownItem;
                if (menu != null)
                    foreach (var child in Items(menu.DropDownItems.Cast<ToolStripItem>()))
                        yield return child;
            }
        }
    }
}
