using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimeTradingChecker.Tests
{
    public class DataTests
    {
        private static string Role(Form1 form, string column)
        {
            return form.Panel2.Controls.OfType<Label>().Single(l => l.Name == column).Text;
        }

        [Fact]
        public void LoadingAFileShowsItsRowsAndSelectsTheRowBeforeTheLast()
        {
            Form1 form = Ui.StartWith(Ui.Prices(30, 30));

            Assert.Equal(30, form.DataGridView1.Rows.Count);
            Assert.Equal(new[] { "Date", "Time", "Open", "High", "Low", "Close" }, form.DataGridView1.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal(Ui.Day(1), form.DataGridView1.Rows[1].Cells[0].Value);
            Assert.Equal(new[] { 28 }, form.DataGridView1.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            Assert.Equal("Porównanie -" + Path.GetFileName(form.FileName), form.Text);
            Assert.Equal(6, form.Panel2.Controls.OfType<CheckBox>().Count());
        }

        [Fact]
        public void ReloadReadsTabsForVbtabAndClearsTheColumnChoice()
        {
            Form1 form = Ui.StartWith(Ui.Prices(30, 30).Replace(",", "\t"), "VBTAB");
            Assert.Equal(6, form.DataGridView1.Columns.Count);
            Ui.Choose(form, form.DataGridView1.Columns[0].Name);

            form.Button1.PerformClick();

            Assert.Equal(6, form.DataGridView1.Columns.Count);
            Assert.Equal(30, form.DataGridView1.Rows.Count);
            Assert.Equal("Open", form.Label7.Text);
            Ui.Choose(form, "Close");
            Assert.Equal("Open", Role(form, "Close"));
        }

        [Fact]
        public void CheckedColumnsTakeTheRolesInOrderAndUncheckingFreesOne()
        {
            Form1 form = Ui.StartWith(Ui.Prices(30, 30));

            Ui.Choose(form, "Close", "Open", "High");
            Assert.Equal(new[] { "Open", "Hight", "Low" }, new[] { Role(form, "Close"), Role(form, "Open"), Role(form, "High") });
            Assert.Equal("Close", form.Label7.Text);
            Assert.False(form.Button2.Enabled);

            Ui.Choose(form, "Low");
            Assert.Equal("Close", Role(form, "Low"));
            Assert.Equal("", form.Label7.Text);
            Assert.True(form.Button2.Enabled);
            Assert.True(form.DoubleTrackBar1.Enabled);
            Assert.False(Ui.Box(form, "Date").Enabled);

            Ui.Choose(form, "Open");
            Assert.Equal("", Role(form, "Open"));
            Assert.Equal("Hight", form.Label7.Text);
            Assert.False(form.Button2.Enabled);
            Assert.False(form.DoubleTrackBar1.Enabled);
            Assert.True(Ui.Box(form, "Date").Enabled);
        }

        [Fact]
        public void TheThumbsShowThePartOfTheLastChosenValue()
        {
            Form1 form = Ui.StartWith(Ui.Prices(30, 30));
            Ui.Choose(form, "Open", "High", "Low", "Close");
            string value = (string)form.DataGridView1.Rows[0].Cells["Close"].Value;
            Assert.Equal(value, form.Label4.Text);
            Assert.Equal(value.Length, form.DoubleTrackBar1.Maximum);

            form.DoubleTrackBar1.ValueLeft = 1;
            form.DoubleTrackBar1.ValueRight = 3;
            Assert.Equal(value.Substring(1, 2), form.Label4.Text);

            form.DoubleTrackBar1.ValueRight = 99;
            form.DoubleTrackBar1.ValueLeft = 99;
            Assert.Equal(value.Length, form.DoubleTrackBar1.ValueLeft);
            Assert.Equal("", form.Label4.Text);
        }

        [Fact]
        public void TheLastRowsDrawnAreNumberedInTheRowHeaders()
        {
            Form1 form = Ui.StartWith(Ui.Prices(30, 30));
            form.NumericUpDown1.Value = 5;
            form.DataGridView1.FirstDisplayedScrollingRowIndex = 0;
            form.DataGridView1.ClearSelection();

            using (var bitmap = new Bitmap(form.DataGridView1.Width, form.DataGridView1.Height))
            {
                form.DataGridView1.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                Func<int, int> ink = row =>
                {
                    Rectangle header = form.DataGridView1.GetCellDisplayRectangle(-1, row, false);
                    int dark = 0;
                    for (int x = header.Left + 10; x < header.Right; x++)
                        for (int y = header.Top + 2; y < header.Bottom - 2; y++)
                            if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f)
                                dark++;
                    return dark;
                };
                Assert.Equal(0, ink(24));
                Assert.True(ink(25) > 0);
                Assert.True(ink(29) > 0);
            }
        }
    }
}
