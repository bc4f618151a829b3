/*
 * Runs the similarity searches end to end. Each test draws selected rows and answers the dialogs a
 * search opens through Ui. It then clicks Button3 to search the loaded file or Button4 to search
 * another one, and reads the results window Form3. Found periods are checked through Podobienstwa,
 * pairs of a start row's date and time text with its similarity, which At builds for a row index.
 * Ui.Prices repeats its prices after the period and seeds its random levels with the period, so
 * the same rows recur inside a file and across files of the same period.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace TimeTradingChecker.Tests
{
    public class SearchTests
    {
        private static string At(int row)
        {
            // This matches the text the search puts first in each found pair: the row's date
            // followed by the time every generated row has.
            return Ui.Day(row) + " 10:00";
        }

        // Prices that repeat every 10 rows: the rows selected at 190 stand again at 180, and at 140 of a shorter file.
        [Theory]
        [InlineData(false, 0)]
        [InlineData(false, 1)]
        [InlineData(false, 2)]
        [InlineData(false, 3)]
        [InlineData(false, 4)]
        [InlineData(false, 5)]
        [InlineData(false, 6)]
        [InlineData(false, 7)]
        [InlineData(true, 0)]
        [InlineData(true, 1)]
        [InlineData(true, 2)]
        [InlineData(true, 3)]
        [InlineData(true, 4)]
        [InlineData(true, 5)]
        [InlineData(true, 6)]
        [InlineData(true, 7)]
        public void ASearchOfEachTypeListsTheRepeatedPeriod(bool anotherFile, int type)
        {
            // Rows 190 to 194 are selected.
            Form1 form = Ui.Drawn(Ui.Prices(200, 10), 190, 5);

            if (anotherFile)
            {
                // For another file the open dialog comes first and the type prompt second; Button4
                // blocks until both are answered.
                Ui.Answer(Ui.FileName(Ui.Write(Ui.Prices(150, 10))), Ui.Type(type.ToString()));
                form.Button4.PerformClick();
            }
            else
            {
                Ui.Answer(Ui.Type(type.ToString()));
                form.Button3.PerformClick();
            }

            Form3 results = Ui.Results();
            // The results window keeps the chosen type as a number.
            Assert.Equal(type, results.TypSzukania);
            List<string> found = results.Podobienstwa.Select(d => d.Item1).ToList();
            Assert.Contains(At(anotherFile ? 140 : 180), found);
            // The selected rows themselves are never reported as a match.
            Assert.DoesNotContain(At(190), found);
            // Every found pair has one list line.
            Assert.Equal(found.Count, results.ListBox1.Items.Count);
        }

        [Theory]
        [InlineData(false, "x", "Wpisana wartość nie jest liczbą.")]
        [InlineData(false, "9", "Źle wybrano opcję.")]
        [InlineData(false, "0", "nie odnaleziono")]
        [InlineData(true, "x", "Wpisana wartość nie jest liczbą.")]
        [InlineData(true, "9", "Źle wybrano opcję.")]
        [InlineData(true, "0", "nie odnaleziono")]
        public void ASearchThatCannotRunOrFindsNothingSaysSo(bool anotherFile, string answer, string message)
        {
            // A period of 60 in a 60-row file gives no repeat, and the other file's seed of 61
            // gives other levels, so type 0 finds nothing.
            Form1 form = Ui.Drawn(Ui.Prices(60, 60), 50, 5);
            var messages = new List<string>();

            if (anotherFile)
            {
                Ui.Answer(Ui.FileName(Ui.Write(Ui.Prices(60, 61))), Ui.Type(answer), Ui.Read(messages));
                form.Button4.PerformClick();
            }
            else
            {
                Ui.Answer(Ui.Type(answer), Ui.Read(messages));
                form.Button3.PerformClick();
            }

            // Each case shows exactly one message box and no results window: a non-numeric answer,
            // an option out of range and an empty search all end there.
            Assert.Equal(new[] { message }, messages);
            Assert.Null(Ui.Results());
        }

        [Fact]
        public void LeastSimilarityAndOpenCloseOnlyDecideWhatIsFound()
        {
            // Rows 30 to 34 stand again at 70 to 74, but for the high of row 32.
            Form1 form = Ui.Drawn(Ui.Prices(80, 40, (row, values) => values[1] += row == 32 ? 1 : 0), 70, 5);
            var messages = new List<string>();
            Ui.Answer(Ui.Type("0"), Ui.Read(messages));
            // At the starting least similarity, the altered high keeps rows 30 to 34 from
            // counting.
            form.Button3.PerformClick();
            Assert.Equal(new[] { "nie odnaleziono" }, messages);

            // Lowering the least similarity to 80 lets row 30 through with similarity 0.8, as the
            // only match.
            form.NumericUpDown2.Value = 80;
            Ui.Answer(Ui.Type("0"));
            form.Button3.PerformClick();
            Assert.Equal(Tuple.Create(At(30), 0.8), Ui.Results().Podobienstwa.Single());

            form.NumericUpDown2.Value = 100;
            // With CheckBox1 checked the altered high no longer counts, so the same rows match
            // fully even at 100.
            form.CheckBox1.Checked = true;
            Ui.Answer(Ui.Type("0"));
            form.Button3.PerformClick();
            Assert.Equal(Tuple.Create(At(30), 1.0), Ui.Results().Podobienstwa.Single());
        }

        [Fact]
        public void SharesCountTheRowsThatEachKindOfSearchCompares()
        {
            // Rows 150 to 154 stand before the last 20 rows, so their changes are compared but no candle.
            Form1 form = Ui.Drawn(Ui.Prices(200, 10), 150, 5);
            Ui.Answer(Ui.Type("1"));
            form.Button3.PerformClick();
            // Type 1 finds row 140 fully similar, although rows 150 to 154 have no candles drawn.
            Assert.Contains(Tuple.Create(At(140), 1.0), Ui.Results().Podobienstwa);

            // The selection is not cleared, so rows 150 to 154 stay selected beside 190 to 194,
            // and both sets hold the same prices.
            for (int i = 190; i < 195; i++)
                form.DataGridView1.Rows[i].Selected = true;
            form.Button2.PerformClick();
            Ui.Answer(Ui.Type("4"));
            form.Button3.PerformClick();
            // Type 4 then finds row 180 fully similar.
            Assert.Contains(Tuple.Create(At(180), 1.0), Ui.Results().Podobienstwa);
        }

        [Fact]
        public void ChoosingAFoundPeriodDrawsItsCandlesBesideTheSelectedRows()
        {
            Form1 form = Ui.Drawn(Ui.Prices(80, 40), 70, 5);
            Ui.Answer(Ui.Type("0"));
            form.Button3.PerformClick();
            Form3 results = Ui.Results();
            // The title names the main project and the loaded file's name.
            Assert.Equal(" projekt główny " + Path.GetFileName(form.FileName), results.Text);
            // The similarity shows with two decimals and a decimal comma, as the pl-PL culture set
            // by Ui.Start writes it.
            Assert.Equal(new object[] { At(30) + "   100,00 %" }, results.ListBox1.Items.Cast<object>());

            // Selecting a line draws the found candles and the selected ones on the chart of
            // Form3.
            results.ListBox1.SelectedIndex = 0;

            var found = results.Chart1.Series["znaleziony"].Points;
            var selected = results.Chart1.Series["zaznaczony"].Points;
            Assert.Equal(5, found.Count);
            // Rows 30 to 34 repeat rows 70 to 74, so both series carry the same values.
            Assert.Equal(found.Select(p => p.YValues), selected.Select(p => p.YValues));
            // Candle values run high, low, open, close, and here they are read from the grid's
            // text in invariant culture.
            Assert.Equal(new[] { "High", "Low", "Open", "Close" }.Select(c => double.Parse((string)form.DataGridView1.Rows[30].Cells[c].Value, CultureInfo.InvariantCulture)), found[0].YValues);
            // The selected candles lie to the right of the found ones.
            Assert.True(selected[0].XValue > found[4].XValue);
        }
    }
}
