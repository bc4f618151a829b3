/*
 * Runs the program's forms in the test process as a user would. Start gives a fresh main window
 * under the pl-PL culture, StartWith and Drawn load a generated price file and draw selected rows,
 * and Answer fills the modal dialogs that a click opens. Answer must be called before the click,
 * because the click does not return until its dialogs close; the timer ticks inside their modal
 * loop. Tests run one at a time, since they share the open forms, the My.MyProject.Forms instances
 * and the thread culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TimeTradingChecker;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeTradingChecker.Tests
{
    // Drives the program as a user does: the forms as the start makes them, the modal dialogs answered as they open.
    internal static class Ui
    {
        public static Form1 Start()
        {
            // Tests expect comma decimals such as 100,00 in the program's text, which the pl-PL
            // culture gives.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
            // Disposing every open form makes My.MyProject.Forms build a new Form1 and info, so no
            // state carries over between tests.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Dispose();
            Form1 form = My.MyProject.Forms.Form1;
            form.Show();
            // This lets pending show and load messages run, so the info window is open when Start
            // returns.
            Application.DoEvents();
            return form;
        }

        // Starts, closes the info window and loads a price file through the menu and the open dialog.
        public static Form1 StartWith(string prices, string separator = ",")
        {
            Form1 form = Start();
            My.MyProject.Forms.info.Close();
            // TextBox1 holds the column separator the loader splits lines on.
            form.TextBox1.Text = separator;
            // The answer is queued before the click, since the menu item blocks in the open
            // dialog.
            Answer(FileName(Write(prices)));
            form.DaneToolStripMenuItem.PerformClick();
            return form;
        }

        public static string Write(string text)
        {
            // A new GUID name on each call keeps one test's files apart from another's.
            string path = Path.Combine(Path.GetTempPath(), "ttc-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(path, text);
            return path;
        }

        // A price file: date, time, open, high, low, close; the prices repeat after the period, change may alter a row.
        public static string Prices(int rows, int period, Action<int, double[]> change = null)
        {
            // Seeding with the period makes two files of the same period share their levels, so
            // rows of one recur in the other.
            var random = new Random(period);
            // There is one level per row of the period, between 40 and 60 with two decimals.
            double[] levels = Enumerable.Range(0, period).Select(i => Math.Round(40 + random.NextDouble() * 20, 2)).ToArray();
            var lines = new List<string> { "Date,Time,Open,High,Low,Close" };
            for (int i = 0; i < rows; i++)
            {
                // Each row opens at its level and closes at the next one, so row i equals row i +
                // period: with period 10, row 190 equals rows 180 and 140.
                double open = levels[i % period], close = levels[(i + 1) % period];
                // The high lies 0.25 above and the low 0.5 below the body, so every candle has a
                // nonzero range; index 1 is the high.
                double[] row = { open, Math.Max(open, close) + 0.25, Math.Min(open, close) - 0.5, close };
                change?.Invoke(i, row);
                // Invariant culture keeps dots in the file whatever the thread culture is.
                lines.Add(string.Format(CultureInfo.InvariantCulture, "{0},10:00,{1:0.00},{2:0.00},{3:0.00},{4:0.00}", Day(i), row[0], row[1], row[2], row[3]));
            }
            return string.Join("\n", lines) + "\n";
        }

        public static string Day(int row)
        {
            // Row 0 is the first day, and each later row is one day later.
            return new DateTime(2024, 1, 1).AddDays(row).ToString("yyyy-MM-dd");
        }

        public static void Choose(Form1 form, params string[] columns)
        {
            // This toggles rather than sets, so a column chosen twice ends unchecked.
            foreach (string column in columns)
                Box(form, column).Checked = !Box(form, column).Checked;
        }

        public static CheckBox Box(Form1 form, string column)
        {
            // Single throws unless exactly one check box in Panel2 carries the column name.
            return form.Panel2.Controls.OfType<CheckBox>().Single(c => c.Text == column);
        }

        public static void Select(Form1 form, int first, int count)
        {
            // Clearing first leaves only the given rows selected.
            form.DataGridView1.ClearSelection();
            for (int i = first; i < first + count; i++)
                form.DataGridView1.Rows[i].Selected = true;
        }

        // Loads the prices, chooses the four columns, selects rows and draws them, as the user does before a search.
        public static Form1 Drawn(string prices, int first, int count)
        {
            Form1 form = StartWith(prices);
            Choose(form, "Open", "High", "Low", "Close");
            Select(form, first, count);
            form.Button2.PerformClick();
            return form;
        }

        // Answers the modal dialogs that open next, one answer a dialog, in order.
        public static void Answer(params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            // A Windows Forms timer ticks on the UI thread, also inside a modal dialog's message
            // loop.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The latest visible modal form is the dialog to answer; before it opens, a tick
                // does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // The timer is stopped while answering, so a nested tick does not answer a dialog
                // that the answer opens.
                timer.Stop();
                queue.Dequeue()(dialog);
                // It is restarted only while answers remain.
                if (queue.Count > 0)
                    timer.Start();
            };
            timer.Start();
        }

        public static Action<Form> FileName(string path)
        {
            return dialog =>
            {
                // The editable combo box is the file name box of the open dialog.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }

        public static Action<Form> Type(string text)
        {
            return dialog =>
            {
                // The prompt has a single text box for the typed answer.
                dialog.Controls.OfType<TextBox>().Single().Text = text;
                ((Button)dialog.AcceptButton).PerformClick();
            };
        }

        // Reads the message of a message box and closes it.
        public static Action<Form> Read(List<string> messages)
        {
            return dialog =>
            {
                // The text sits in a non-public field of the message box form.
                messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                dialog.Close();
            };
        }

        public static Form3 Results()
        {
            // This is null when no search has opened a results window.
            return Application.OpenForms.OfType<Form3>().LastOrDefault();
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a public or non-public instance field by name.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Raise(Control control, string method)
        {
            // Calls a protected On method with empty arguments, which raises the matching event as
            // a user action would.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
