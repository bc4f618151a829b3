/*
 * Checks the charts drawn from a small price file: the candle chart of the last rows with the
 * selected rows over it, three charts of the selected rows' changes against the row before, and
 * the MACD chart with its averages. Draw loads the file through Ui, sets the counts, chooses the
 * four price columns, selects rows and clicks Button2, so every test starts from the same drawn
 * state. Values reads a series rounded to six places, so expected numbers can be written short.
 * The last test leaves drawing aside and moves charts between their panels and the window.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace TimeTradingChecker.Tests
{
    public class DrawTests
    {
        // Volume stands before the prices, so a change that divides by a fixed column index is seen.
        private const string Prices =
            "Date,Time,Volume,Open,High,Low,Close\n" +
            "2024-01-01,10:00,500,10.0,11.0,9.0,10.5\n" +
            "2024-01-02,10:00,600,10.5,12.0,10.0,11.0\n" +
            "2024-01-03,10:00,700,11.0,11.5,10.0,10.0\n" +
            "2024-01-04,10:00,800,10.0,10.5,9.5,10.0\n" +
            "2024-01-05,10:00,900,10.0,12.5,9.5,12.5\n" +
            "2024-01-06,10:00,100,12.5,13.0,12.0,12.5\n" +
            "2024-01-07,10:00,200,12.5,12.5,11.0,11.5\n" +
            "2024-01-08,10:00,300,11.5,12.0,10.0,10.0\n";

        // The last three rows drawn, the rows of 5 and 6 January selected, MACD of 2, 4 and 2 rows.
        private static Form1 Draw()
        {
            Form1 form = Ui.StartWith(Prices);
            form.NumericUpDown1.Value = 3;
            form.NumericUpDown5.Value = 4;
            form.NumericUpDown4.Value = 2;
            form.NumericUpDown6.Value = 2;
            Ui.Choose(form, "Open", "High", "Low", "Close");
            // Grid rows count from zero, so this selects rows 5 and 6, the sixth and seventh data
            // lines, which are the first two of the three drawn rows 5 to 7.
            Ui.Select(form, 5, 2);
            form.Button2.PerformClick();
            return form;
        }

        private static double[] Values(Chart chart, string series)
        {
            // Rounding to six places lets results such as 0.5 / 12.5 equal the written 0.04
            // despite binary rounding.
            return chart.Series[series].Points.Select(p => Math.Round(p.YValues[0], 6)).ToArray();
        }

        [Fact]
        public void DrawingShowsCandlesChangesAndMacdOfTheSelectedRows()
        {
            Form1 form = Draw();

            // Series order counts: the Ema series sit at indexes 2 and 3, and the Button5 test
            // reads one of them by index.
            Assert.Equal(new[] { "dane", "dane zaznaczone", "Ema (2)", "Ema (4)" }, form.wykres.Series.Select(s => s.Name));
            Assert.Equal(3, form.wykres.Series["dane"].Points.Count);
            var selected = form.wykres.Series["dane zaznaczone"].Points;
            // The selected series has a point for every drawn row, empty where the row is not
            // selected: rows 5 and 6 are selected, row 7 is not.
            Assert.Equal(new[] { false, false, true }, selected.Select(p => p.IsEmpty));
            // Candle values run high, low, open, close, so row 5 gives high 13.0, low 12.0, open
            // 12.5 and close 12.5.
            Assert.Equal(new[] { 13.0, 12.0, 12.5, 12.5 }, selected[0].YValues);
            // The axis spans the drawn rows only: the lowest low is 10.0 in row 7 and the highest
            // high 13.0 in row 5, while the 9.0 of row 0 is left out.
            Assert.Equal(10.0, form.wykres.ChartAreas[0].AxisY.Minimum);
            Assert.Equal(13.0, form.wykres.ChartAreas[0].AxisY.Maximum);

            // Chart1 holds the difference from the row before: open 12.5 - 10.0 = 2.5 for row 5
            // and 12.5 - 12.5 = 0 for row 6; the high series is named Hight.
            Assert.Equal(new[] { 2.5, 0 }, Values(form.Chart1, "Open"));
            Assert.Equal(new[] { 0.5, -0.5 }, Values(form.Chart1, "Hight"));
            Assert.Equal(new[] { 2.5, -1 }, Values(form.Chart1, "Low"));
            Assert.Equal(new[] { 0, -1.0 }, Values(form.Chart1, "Close"));
            // Chart2 holds the log of the ratio to the row before, so an unchanged price gives 0.
            Assert.Equal(new[] { Math.Round(Math.Log(12.5 / 10), 6), 0 }, Values(form.Chart2, "Open"));
            Assert.Equal(new[] { 0, Math.Round(Math.Log(11.5 / 12.5), 6) }, Values(form.Chart2, "Close"));
            // Chart3 holds the change divided by the earlier price: 2.5 / 10.0 = 0.25, 0.5 / 12.5
            // = 0.04 and -1 / 12.5 = -0.08.
            Assert.Equal(new[] { 0.25, 0 }, Values(form.Chart3, "Open"));
            Assert.Equal(new[] { 0.04, Math.Round(-0.5 / 13, 6) }, Values(form.Chart3, "Hight"));
            Assert.Equal(new[] { Math.Round(2.5 / 9.5, 6), Math.Round(-1 / 12.0, 6) }, Values(form.Chart3, "Low"));
            Assert.Equal(new[] { 0, -0.08 }, Values(form.Chart3, "Close"));

            // There is one MACD point per drawn row, and the histogram is MACD minus signal, as
            // 0.496481 - 0.360617 = 0.135864.
            Assert.Equal(new[] { 0.496481, 0.102827, -0.403324 }, Values(form.Chart4, "MACD"));
            Assert.Equal(new[] { 0.360617, 0.188757, -0.205964 }, Values(form.Chart4, "Signal"));
            Assert.Equal(new[] { 0.135864, -0.08593, -0.19736 }, Values(form.Chart4, "Histogram"));
            // The indicated series holds the MACD of the selected rows only, the first two drawn.
            Assert.Equal(new[] { 0.496481, 0.102827 }, Values(form.Chart4, "MACD wskazany"));
            // Drawing enables both search buttons.
            Assert.True(form.Button3.Enabled);
            Assert.True(form.Button4.Enabled);
        }

        [Fact]
        public void RowsBeforeTheDrawnOnesAndTheFirstRowAreDrawnWithoutTheirMissingValues()
        {
            // Rows 150 to 154 stand before the last 20 rows: no candle or MACD of them is drawn, their changes are.
            Form1 form = Ui.Drawn(Ui.Prices(200, 10), 150, 5);
            Assert.Empty(form.Chart4.Series["MACD wskazany"].Points);
            Assert.Equal(5, form.Chart1.Series["Open"].Points.Count);

            // The first row has no change before it.
            form.DataGridView1.Rows[0].Selected = true;
            // Row 0 joins the five selected rows without clearing them, and the change count
            // staying at 5 shows it adds no point.
            form.Button2.PerformClick();
            Assert.Equal(5, form.Chart1.Series["Open"].Points.Count);
        }

        [Fact]
        public void Button5RecomputesMacdFromTheChosenAveragesAndPrice()
        {
            Form1 form = Draw();

            // Setting the shorter average to 3 renames the third series and changes every MACD
            // value.
            form.NumericUpDown4.Value = 3;
            form.Button5.PerformClick();
            Assert.Equal(new[] { 0.2025, 0.07775, -0.125225 }, Values(form.Chart4, "MACD"));
            Assert.Equal("Ema (3)", form.wykres.Series[2].Name);

            form.NumericUpDown4.Value = 2;
            // RadioButton2 picks another price for the averages, so the same periods give other
            // MACD values.
            form.RadioButton2.Checked = true;
            form.Button5.PerformClick();
            Assert.Equal(new[] { 0.559444, 0.550481, 0.135227 }, Values(form.Chart4, "MACD"));

            // The shorter period is kept below the longer: setting the longer one to 2 lowers both
            // the maximum and the value of NumericUpDown4 from 2 to 1.
            form.NumericUpDown5.Value = 2;
            Assert.Equal(1, form.NumericUpDown4.Value);
            Assert.Equal(1, form.NumericUpDown4.Maximum);
        }

        [Fact]
        public void ClickingAChartMovesItBetweenItsPanelAndTheWholeWindow()
        {
            Form1 form = Ui.Start();

            // Raise calls the protected handler as a real double click would; the chart moves to
            // the form, and a second double click moves it back to Panel1.
            Ui.Raise(form.wykres, "OnDoubleClick");
            Assert.Same(form, form.wykres.Parent);
            Ui.Raise(form.wykres, "OnDoubleClick");
            Assert.Same(form.Panel1, form.wykres.Parent);

            // Chart4 toggles on a single click instead, between the form and Panel3.
            Ui.Raise(form.Chart4, "OnClick");
            Assert.Same(form, form.Chart4.Parent);
            Ui.Raise(form.Chart4, "OnClick");
            Assert.Same(form.Panel3, form.Chart4.Parent);
        }
    }
}
