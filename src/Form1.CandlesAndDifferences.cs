/*
 * Builds charts from the OHLC rows of DataGridView1 and computes the per-row series they read.
 * tworz_wykres draws the last rows as candles, overlays the selected rows in red, adds two EMA
 * lines and records the selection in daneWskazane, przesuniecie and wskazaneDaneString.
 * roznicowaneDane and przyrostLogarytmiczny turn each pair of consecutive rows into a difference
 * or a log ratio, stored so that list index i-1 belongs to grid row i. tworz_wykresR plots the
 * selected rows' differences, so those lists must be rebuilt after the grid changes and before
 * charting. Cell text has its dots replaced by commas before conversion, so parsing relies on a
 * comma decimal separator in the current culture.
 */
namespace TimeTradingChecker {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using CompareMethod = Microsoft.VisualBasic.CompareMethod;

    public partial class Form1 : Form {

        /// <summary>
        /// Plots iloscdanych + 1 candles taken from the end of the grid: x = i reads row Count - 1
        /// - (iloscdanych - i). With 100 rows and iloscdanych 9, rows 90..99 land at x 0..9. The
        /// grid must hold more than iloscdanych rows, or the row index goes negative.
        /// </summary>
        private void tworz_wykres(int iloscdanych) {
            wykres.ChartAreas[0].AxisY.LabelStyle.Format = "N2";

            var minimum = 0.0;
            var maximum = 0.0;

            // Clearing and re-adding the series on each call restores the fixed index order that
            // the rest of the method addresses by number.
            wykres.Series.Clear();
            wykres.Series.Add("0");
            wykres.Series.Add("1");
            daneWskazane.Clear();

            wykres.Series[0].Name = "dane";
            wykres.Series[0].Color = System.Drawing.Color.Black;
            wykres.Series[0].BorderWidth = 2;
            wykres.Series[0].ChartType = SeriesChartType.Stock;

            wykres.Series[1].Name = "dane zaznaczone";
            wykres.Series[1].Color = System.Drawing.Color.Red;
            wykres.Series[1].BorderWidth = 2;
            wykres.Series[1].ChartType = SeriesChartType.Stock;

            // The axis range is seeded from cells of the first plotted row rather than from zero,
            // so the scan below only widens it to the real highs and lows.
            minimum = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - iloscdanych].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary));
            maximum = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - iloscdanych].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary));

            for (int i = 0, loopTo = iloscdanych; i <= loopTo; i++) {
                double open = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[0]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                double high = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[1]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                double low = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                double close = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary));

                if (high > maximum)
                    maximum = high;
                if (low < minimum)
                    minimum = low;
                // Stock series take their Y values in the order high, low, open, close.
                wykres.Series[0].Points.AddXY(i, high, low, open, close);
            }
            bool zaznaczonedane = false;
            List<int> przesuniecialist = new List<int>();
            List<string> zaznaczonelist = new List<string>();
            for (int i = 0, loopTo1 = iloscdanych; i <= loopTo1; i++) {
                // Walks the same window again. Each x gets either a real candle or a placeholder
                // in series 1, so both series keep one point per x position.
                if (DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Selected == true) {
                    zaznaczonedane = true;
                    // Stores the row's distance from the last grid row. The first entry belongs to
                    // the earliest selected row, and only that entry is used at the end.
                    przesuniecialist.Add(iloscdanych - i);
                    // The label text is cells 0 and 1 of the row joined by a space.
                    zaznaczonelist.Add(Conversions.ToString(Operators.AddObject(Operators.AddObject(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[0].Value, " "), DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[1].Value)));

                    double open = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[0]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                    double high = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[1]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                    double low = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                    double close = System.Convert.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i)].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary));

                    wykres.Series[1].Points.AddXY(i, high, low, open, close);

                    daneWskazane.Add(Tuple.Create(open, high, low, close));
                }
                else {
                    // Four null Y values add a placeholder at this x instead of a candle.
                    wykres.Series[1].Points.AddXY(i, new object[4]);
                }
            }

            wykres.Series.Add("3");
            wykres.Series.Add("4");
            int ilosc;

            // Pads each EMA list at the front with zeros until it is as long as dane, so its last
            // item lines up with the last grid row. With 100 data items and 91 EMA values, 9 zeros
            // are inserted. A longer EMA list makes ilosc negative, and then nothing is inserted.
            ilosc = dane.Count - ema1.Count;

            for (int i = 0, loopTo2 = ilosc - 1; i <= loopTo2; i++)
                ema1.Insert(0, 0.0);
            ilosc = dane.Count - ema2.Count;
            for (int i = 0, loopTo3 = ilosc - 1; i <= loopTo3; i++)
                ema2.Insert(0, 0.0);

            // Series 2 and 3 are the two series added above. Their legend names show the periods
            // set in NumericUpDown4 and NumericUpDown5.
            wykres.Series[2].Name = "Ema (" + NumericUpDown4.Value.ToString() + ")";
            wykres.Series[2].Color = System.Drawing.Color.Green;
            wykres.Series[2].BorderWidth = 1;
            wykres.Series[2].ChartType = SeriesChartType.Line;

            wykres.Series[3].Name = "Ema (" + NumericUpDown5.Value.ToString() + ")";
            wykres.Series[3].Color = System.Drawing.Color.Red;
            wykres.Series[3].BorderWidth = 1;
            wykres.Series[3].ChartType = SeriesChartType.Line;

            // Uses the same end alignment as the candles. The bound check skips any x position for
            // which a list has no value.
            for (int i = 0, loopTo4 = iloscdanych; i <= loopTo4; i++) {
                if (ema1.Count - 1 - (iloscdanych - i) >= 0)
                    wykres.Series[2].Points.AddXY(i, ema1[ema1.Count - 1 - (iloscdanych - i)]);
                if (ema2.Count - 1 - (iloscdanych - i) >= 0)
                    wykres.Series[3].Points.AddXY(i, ema2[ema2.Count - 1 - (iloscdanych - i)]);
            }

            // With no selection, wskazaneDaneString and przesuniecie keep whatever the previous
            // call left in them.
            if (zaznaczonedane) {
                wskazaneDaneString = zaznaczonelist[0];
                przesuniecie = przesuniecialist[0];
            }

            // The EMA points are not part of the scan, so the axis spans only the candle highs and
            // lows.
            wykres.ChartAreas[0].AxisY.Minimum = Conversion.Val(minimum);
            wykres.ChartAreas[0].AxisY.Maximum = Conversion.Val(maximum);

            Min = minimum;
            Max = maximum;

            wykres.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// Shows the part of tekstPodzielny between the two thumbs: left 2 and right 5 give the
        /// three characters at indexes 2, 3 and 4. Substring throws if ValueRight exceeds the text
        /// length, so the bar's Maximum must not be larger than that text.
        /// </summary>
        private void DoubleTrackBar1_ValueChanged(object sender, EventArgs e) {
            if (DoubleTrackBar1.Enabled) {
                int dl = DoubleTrackBar1.ValueRight - DoubleTrackBar1.ValueLeft;
                Label4.Text = tekstPodzielny.Substring(DoubleTrackBar1.ValueLeft, dl);
            }
        }

        private void CheckBoxCheckChange() {
            // Subtracts one because tworz_wykres draws iloscdanych + 1 candles, so a value of 20
            // yields exactly 20 candles.
            tworz_wykres(System.Convert.ToInt32(NumericUpDown1.Value - 1m));
        }

        /// <summary>
        /// Produces one tuple per consecutive row pair, computing row i minus row i-1 for open,
        /// high, low and close. A grid of n rows gives n-1 entries, and an open moving from 10 to
        /// 12 gives 2. Columns are found through listaNazw indexes 0..3, in that order.
        /// </summary>
        private void roznicowaneDane() {
            danezroznicowane.Clear();
            for (int i = 1, loopTo = DataGridView1.Rows.Count - 1; i <= loopTo; i++) {
                var open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[0]].Value), ".", ",", 1, -1, CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[0]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                var high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[1]].Value), ".", ",", 1, -1, CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[1]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                var low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                var close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary));
                danezroznicowane.Add(Tuple.Create(open, high, low, close));
            }
        }

        private void tworz_wykresR() {
            // Axis labels use two decimals, while the labels on the open and close columns use
            // four.
            Chart1.ChartAreas[0].AxisY.LabelStyle.Format = "N2";

            var minimum = 0.0;
            var maximum = 0.0;

            // The series are rebuilt and danezroznicowaneWskazane is emptied even when nothing is
            // selected, so an empty selection leaves a blank chart.
            Chart1.Series.Clear();
            danezroznicowaneWskazane.Clear();
            Chart1.Series.Add("0");
            Chart1.Series.Add("1");
            Chart1.Series.Add("2");
            Chart1.Series.Add("3");
            Chart1.Series[0].Name = "Open";
            Chart1.Series[0].Color = System.Drawing.Color.Black;
            Chart1.Series[0].BorderWidth = 2;
            Chart1.Series[0].IsValueShownAsLabel = true;
            Chart1.Series[0].LabelFormat = "N4";
            Chart1.Series[0].LabelBackColor = System.Drawing.Color.White;
            Chart1.Series[0].LabelBorderColor = System.Drawing.Color.Red;
            Chart1.Series[0].LabelBorderDashStyle = ChartDashStyle.DashDot;
            Chart1.Series[0].LabelAngle = 90;
            Chart1.Series[0].ChartType = SeriesChartType.Column;

            Chart1.Series[1].Name = "Hight";
            Chart1.Series[1].Color = System.Drawing.Color.Red;
            Chart1.Series[1].BorderWidth = 2;
            Chart1.Series[1].ChartType = SeriesChartType.Column;

            Chart1.Series[2].Name = "Low";
            Chart1.Series[2].Color = System.Drawing.Color.Red;
            Chart1.Series[2].BorderWidth = 2;
            Chart1.Series[2].ChartType = SeriesChartType.Column;

            Chart1.Series[3].Name = "Close";
            Chart1.Series[3].IsValueShownAsLabel = true;
            Chart1.Series[3].SmartLabelStyle.Enabled = true;
            Chart1.Series[3].LabelFormat = "N4";
            Chart1.Series[3].LabelBackColor = System.Drawing.Color.White;
            Chart1.Series[3].LabelBorderColor = System.Drawing.Color.Red;
            Chart1.Series[3].LabelBorderDashStyle = ChartDashStyle.DashDot;
            Chart1.Series[3].LabelAngle = 90;
            Chart1.Series[3].Color = System.Drawing.Color.Black;
            Chart1.Series[3].BorderWidth = 2;
            Chart1.Series[3].ChartType = SeriesChartType.Column;

            int podswietlona = 0;
            // Keeps the index of the last selected row. A result of 0 means nothing is selected,
            // or only row 0 is, and that row has no previous row. In that case no points are added
            // and the axis limits stay as they were.
            for (int d = 0, loopTo = DataGridView1.Rows.Count - 1; d <= loopTo; d++) {
                if (DataGridView1.Rows[d].Selected == true)
                    podswietlona = d;
            }
            if (podswietlona != 0) {
                // Seeding from a real value rather than zero lets the range fit data that is all
                // positive or all negative.
                minimum = danezroznicowane[podswietlona - 1].Item1;
                maximum = danezroznicowane[podswietlona - 1].Item1;
            }
            int licznik = 0;
            if (podswietlona != 0) {
                // Starts at row 1 because row d is described by entry d-1. Selected rows are
                // packed at x 0, 1, 2 and so on, whatever the gaps between them.
                for (int d = 1, loopTo1 = DataGridView1.Rows.Count - 1; d <= loopTo1; d++) {
                    if (DataGridView1.Rows[d].Selected == true) {
                        Chart1.Series[0].Points.AddXY(licznik, danezroznicowane[d - 1].Item1);
                        Chart1.Series[1].Points.AddXY(licznik, danezroznicowane[d - 1].Item2);
                        Chart1.Series[2].Points.AddXY(licznik, danezroznicowane[d - 1].Item3);
                        Chart1.Series[3].Points.AddXY(licznik, danezroznicowane[d - 1].Item4);
                        danezroznicowaneWskazane.Add(Tuple.Create(danezroznicowane[d - 1].Item1, danezroznicowane[d - 1].Item2, danezroznicowane[d - 1].Item3, danezroznicowane[d - 1].Item4));
                        // The minimum and maximum run over all four values of each selected row,
                        // so the high and low columns are never cut off.
                        if (danezroznicowane[d - 1].Item1 < minimum)
                            minimum = danezroznicowane[d - 1].Item1;
                        if (danezroznicowane[d - 1].Item2 < minimum)
                            minimum = danezroznicowane[d - 1].Item2;
                        if (danezroznicowane[d - 1].Item3 < minimum)
                            minimum = danezroznicowane[d - 1].Item3;
                        if (danezroznicowane[d - 1].Item4 < minimum)
                            minimum = danezroznicowane[d - 1].Item4;

                        if (danezroznicowane[d - 1].Item1 > maximum)
                            maximum = danezroznicowane[d - 1].Item1;
                        if (danezroznicowane[d - 1].Item2 > maximum)
                            maximum = danezroznicowane[d - 1].Item2;
                        if (danezroznicowane[d - 1].Item3 > maximum)
                            maximum = danezroznicowane[d - 1].Item3;
                        if (danezroznicowane[d - 1].Item4 > maximum)
                            maximum = danezroznicowane[d - 1].Item4;
                        licznik += 1;
                    }
                }

                Chart1.ChartAreas[0].AxisY.Minimum = Conversion.Val(minimum);
                Chart1.ChartAreas[0].AxisY.Maximum = Conversion.Val(maximum);

                Chart1.ChartAreas[0].RecalculateAxesScale();
            }
        }

        /// <summary>
        /// Stores ln(row i / row i-1) for each column, so 10 followed by 12 gives ln 1.2 ≈ 0.182. A
        /// zero or negative price makes the entry infinite or NaN instead of throwing.
        /// </summary>
        private void przyrostLogarytmiczny() {
            przyrostyLogarytmiczne.Clear();
            for (int i = 1, loopTo = DataGridView1.Rows.Count - 1; i <= loopTo; i++) {
                var open = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[0]].Value), ".", ",", 1, -1, CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[0]].Value), ".", ",", 1, -1, CompareMethod.Binary)));
                var high = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[1]].Value), ".", ",", 1, -1, CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[1]].Value), ".", ",", 1, -1, CompareMethod.Binary)));
                var low = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary)));
                var close = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary)));
                przyrostyLogarytmiczne.Add(Tuple.Create(open, high, low, close));
            }
        }
    }
}
