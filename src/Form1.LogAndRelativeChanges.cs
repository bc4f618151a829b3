/*
 * Charts the log and relative changes of the selected rows and hands every series to the
 * measurement step. przyrostWzgledny fills przyrostyWzgledne from the grid. tworz_wykresL and
 * tworz_wykresw plot the selected rows of przyrostyLogarytmiczne and przyrostyWzgledne on Chart2
 * and Chart3, copying them into the matching Wskazane lists. Button3_Click then passes the full
 * lists, together with those subsets, to dokonajPomiarow. Entry i-1 of each change list describes
 * grid row i, so the lists must be rebuilt after the grid changes and before the charts are drawn.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.IO;

namespace TimeTradingChecker
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Plots log changes the same way tworz_wykresR plots differences. Each selected row
        /// becomes four columns at the next x, gaps in the selection are closed up, and the axis is
        /// fitted to the smallest and largest plotted values.
        /// </summary>
        private void tworz_wykresL()
        {
            // Axis labels show two decimals, while the open and close column labels below show
            // four.
            Chart2.ChartAreas[0].AxisY.LabelStyle.Format = "N2";
            double yMin = 0;
            double yMax = 0;
            // The series are rebuilt and przyrostyLogarytmiczneWskazane is emptied even when
            // nothing is selected, so an empty selection leaves a blank chart and an empty subset.
            Chart2.Series.Clear();
            przyrostyLogarytmiczneWskazane.Clear();
            Chart2.Series.Add("0");
            Chart2.Series.Add("1");
            Chart2.Series.Add("2");
            Chart2.Series.Add("3");
            Chart2.Series[0].Name = "Open";
            Chart2.Series[0].Color = Color.Black;
            Chart2.Series[0].BorderWidth = 2;
            Chart2.Series[0].ChartType = SeriesChartType.Column;
            Chart2.Series[0].IsValueShownAsLabel = true;
            Chart2.Series[0].LabelFormat = "N4";
            Chart2.Series[0].LabelBackColor = Color.White;
            Chart2.Series[0].LabelBorderColor = Color.Green;
            Chart2.Series[0].LabelBorderDashStyle = ChartDashStyle.DashDot;
            Chart2.Series[0].LabelAngle = 90;
            Chart2.Series[1].Name = "Hight";
            Chart2.Series[1].Color = Color.Green;
            Chart2.Series[1].BorderWidth = 2;
            Chart2.Series[1].ChartType = SeriesChartType.Column;
            Chart2.Series[2].Name = "Low";
            Chart2.Series[2].Color = Color.Green;
            Chart2.Series[2].BorderWidth = 2;
            Chart2.Series[2].ChartType = SeriesChartType.Column;
            Chart2.Series[3].Name = "Close";
            Chart2.Series[3].Color = Color.Black;
            Chart2.Series[3].BorderWidth = 2;
            Chart2.Series[3].IsValueShownAsLabel = true;
            Chart2.Series[3].LabelFormat = "N4";
            Chart2.Series[3].LabelBackColor = Color.White;
            Chart2.Series[3].LabelBorderColor = Color.Green;
            Chart2.Series[3].LabelBorderDashStyle = ChartDashStyle.DashDot;
            Chart2.Series[3].LabelAngle = 90;
            Chart2.Series[3].ChartType = SeriesChartType.Column;
            int podswietlona = 0;
            // The loop keeps the last selected index. A value of 0 means no selection, or only row
            // 0 selected, and row 0 has no change entry.
            for (int i = 0, loopTo = DataGridView1.Rows.Count - 1; i <= loopTo; i++)
            {
                if (DataGridView1.Rows[i].Selected)
                    podswietlona = i;
            }
            if (podswietlona != 0)
            {
                // Seeded from a real entry, so a set of all-negative or all-positive changes is
                // not stretched to include zero.
                yMin = przyrostyLogarytmiczne[podswietlona - 1].Item1;
                yMax = przyrostyLogarytmiczne[podswietlona - 1].Item1;
            }
            int znacznik = 0;
            if (podswietlona != 0)
            {
                // Row i maps to entry i-1 because row 0 has no previous row.
                for (int i = 1, loopTo1 = DataGridView1.Rows.Count - 1; i <= loopTo1; i++)
                {
                    if (DataGridView1.Rows[i].Selected)
                    {
                        Chart2.Series[0].Points.AddXY(znacznik, przyrostyLogarytmiczne[i - 1].Item1 );
                        Chart2.Series[1].Points.AddXY(znacznik, przyrostyLogarytmiczne[i - 1].Item2 );
                        Chart2.Series[2].Points.AddXY(znacznik, przyrostyLogarytmiczne[i - 1].Item3 );
                        Chart2.Series[3].Points.AddXY(znacznik, przyrostyLogarytmiczne[i - 1].Item4 );
                        // The subset keeps the selection order and holds exactly the plotted
                        // values, one tuple per x position.
                        przyrostyLogarytmiczneWskazane.Add(Tuple.Create(przyrostyLogarytmiczne[i - 1].Item1 ,
                           (przyrostyLogarytmiczne[i - 1].Item2),
                           (przyrostyLogarytmiczne[i - 1].Item3 ),
                           (przyrostyLogarytmiczne[i - 1].Item4 )));

                        // Any of the four values can widen the range, so the high and low columns
                        // stay inside the axis.
                        if (przyrostyLogarytmiczne[i - 1].Item1  < yMin) { yMin = (przyrostyLogarytmiczne[i - 1].Item1 ); }

                        if (przyrostyLogarytmiczne[i - 1].Item2  < yMin) { yMin = (przyrostyLogarytmiczne[i - 1].Item2 ); }

                        if (przyrostyLogarytmiczne[i - 1].Item3  < yMin) { yMin = (przyrostyLogarytmiczne[i - 1].Item3 ); }

                        if (przyrostyLogarytmiczne[i - 1].Item4  < yMin) { yMin = (przyrostyLogarytmiczne[i - 1].Item4 ); }


                        if (przyrostyLogarytmiczne[i - 1].Item1  > yMax) { yMax = (przyrostyLogarytmiczne[i - 1].Item1); }

                        if (przyrostyLogarytmiczne[i - 1].Item2  > yMax) { yMax = (przyrostyLogarytmiczne[i - 1].Item2 ); }

                        if (przyrostyLogarytmiczne[i - 1].Item3  > yMax) { yMax = (przyrostyLogarytmiczne[i - 1].Item3 ); }

                        if (przyrostyLogarytmiczne[i - 1].Item4 > yMax ) { yMax = (przyrostyLogarytmiczne[i - 1].Item4 ); }
                        znacznik = znacznik + 1;
                    }
                }
                // The limits are set only when something was plotted; otherwise the previous axis
                // limits remain.
                Chart2.ChartAreas[0].AxisY.Minimum = Conversion.Val(yMin);
                Chart2.ChartAreas[0].AxisY.Maximum = Conversion.Val(yMax);
                Chart2.ChartAreas[0].RecalculateAxesScale();
            }
        }

        /// <summary>
        /// Stores (row i − row i-1) / row i-1 for each column, so 10 followed by 12 gives 0.2 and
        /// 12 followed by 9 gives −0.25. A previous value of zero yields an infinite or NaN entry
        /// rather than an exception. Each previous cell is converted twice, once for the difference
        /// and once for the divisor.
        /// </summary>
        private void przyrostWzgledny()
        {
            przyrostyWzgledne.Clear();
            for (int i = 1, loopTo2 = DataGridView1.Rows.Count - 1; i <= loopTo2; i++)
            {
                double open = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[0]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[0]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[0]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                double high = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[1]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[1]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[1]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                double low = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[2]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[2]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[2]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                double close = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[3]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[3]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i - 1].Cells[listaNazw[3]].Value), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                przyrostyWzgledne.Add(Tuple.Create(open, high, low, close));
            }
        }
        /// <summary>
        /// Follows the same steps as tworz_wykresL, but on Chart3, reading przyrostyWzgledne and
        /// filling przyrostyWzgledneWskazane. It needs przyrostWzgledny to have run on the current
        /// grid.
        /// </summary>
        private void tworz_wykresw()
        {
            Chart3.ChartAreas[0].AxisY.LabelStyle.Format = "N2";
            double yMin = 0;
            double yMax = 0;
            Chart3.Series.Clear();
            przyrostyWzgledneWskazane.Clear();
            Chart3.Series.Add("0");
            Chart3.Series.Add("1");
            Chart3.Series.Add("2");
            Chart3.Series.Add("3");
            // Open and close columns carry rotated value labels, while high and low are drawn in
            // blue without labels.
            Chart3.Series[0].Name = "Open";
            Chart3.Series[0].Color = Color.Black;
            Chart3.Series[0].BorderWidth = 2;
            Chart3.Series[0].ChartType = SeriesChartType.Column;
            Chart3.Series[0].IsValueShownAsLabel = true;
            Chart3.Series[0].LabelFormat = "N4";
            Chart3.Series[0].LabelBackColor = Color.White;
            Chart3.Series[0].LabelBorderColor = Color.Red;
            Chart3.Series[0].LabelBorderDashStyle = ChartDashStyle.DashDot;
            Chart3.Series[0].LabelAngle = 90;
            Chart3.Series[1].Name = "Hight";
            Chart3.Series[1].Color = Color.Blue;
            Chart3.Series[1].BorderWidth = 2;
            Chart3.Series[1].ChartType = SeriesChartType.Column;
            Chart3.Series[2].Name = "Low";
            Chart3.Series[2].Color = Color.Blue;
            Chart3.Series[2].BorderWidth = 2;
            Chart3.Series[2].ChartType = SeriesChartType.Column;
            Chart3.Series[3].Name = "Close";
            Chart3.Series[3].Color = Color.Black;
            Chart3.Series[3].BorderWidth = 2;
            Chart3.Series[3].IsValueShownAsLabel = true;
            Chart3.Series[3].LabelFormat = "N4";
            Chart3.Series[3].LabelBackColor = Color.White;
            Chart3.Series[3].LabelBorderColor = Color.Red;
            Chart3.Series[3].LabelBorderDashStyle = ChartDashStyle.DashDot;
            Chart3.Series[3].LabelAngle = 90;
            Chart3.Series[3].ChartType = SeriesChartType.Column;
            int podswietlona = 0;

            // Any selected row past row 0 enables drawing, and the last selected index picks the
            // entry that seeds the range.
            for (int i = 0, loopTo = DataGridView1.Rows.Count - 1; i <= loopTo; i++)
            {
                if (DataGridView1.Rows[i].Selected)
                    podswietlona = i;
            }

            if (podswietlona != 0)
            {
                yMin = przyrostyWzgledne[podswietlona - 1].Item1;
                yMax = przyrostyWzgledne[podswietlona - 1].Item1;
            }
            int znacznik = 0;
            if (podswietlona != 0)
            {
                // The x positions count selected rows only, so with rows 3 and 7 selected their
                // changes appear at x 0 and 1.
                for (int i = 1, loopTo1 = DataGridView1.Rows.Count - 1; i <= loopTo1; i++)
                {
                    if (DataGridView1.Rows[i].Selected)
                    {
                        Chart3.Series[0].Points.AddXY(znacznik, przyrostyWzgledne[i - 1].Item1 );
                        Chart3.Series[1].Points.AddXY(znacznik, przyrostyWzgledne[i - 1].Item2 );
                        Chart3.Series[2].Points.AddXY(znacznik, przyrostyWzgledne[i - 1].Item3);
                        Chart3.Series[3].Points.AddXY(znacznik, przyrostyWzgledne[i - 1].Item4 );
                        przyrostyWzgledneWskazane.Add(Tuple.Create(przyrostyWzgledne[i - 1].Item1,
                           (przyrostyWzgledne[i - 1].Item2 ),
                           (przyrostyWzgledne[i - 1].Item3 ),
                           (przyrostyWzgledne[i - 1].Item4 )));

                        if (przyrostyWzgledne[i - 1].Item1  < yMin) { yMin = (przyrostyWzgledne[i - 1].Item1 ); }

                        if (przyrostyWzgledne[i - 1].Item2  < yMin) { yMin = (przyrostyWzgledne[i - 1].Item2); }

                        if (przyrostyWzgledne[i - 1].Item3  < yMin) { yMin = (przyrostyWzgledne[i - 1].Item3); }

                        if (przyrostyWzgledne[i - 1].Item4  < yMin) { yMin = (przyrostyWzgledne[i - 1].Item4); }


                        if (przyrostyWzgledne[i - 1].Item1  > yMax) { yMax = (przyrostyWzgledne[i - 1].Item1); }

                        if (przyrostyWzgledne[i - 1].Item2  > yMax) { yMax = (przyrostyWzgledne[i - 1].Item2); }

                        if (przyrostyWzgledne[i - 1].Item3  > yMax) { yMax = (przyrostyWzgledne[i - 1].Item3); }

                        if (przyrostyWzgledne[i - 1].Item4 > yMax) { yMax = (przyrostyWzgledne[i - 1].Item4); }
                        znacznik = znacznik + 1;
                    }
                }
                Chart3.ChartAreas[0].AxisY.Minimum = Conversion.Val(yMin);
                Chart3.ChartAreas[0].AxisY.Maximum = Conversion.Val(yMax);
                Chart3.ChartAreas[0].RecalculateAxesScale();
            }
        }
        
        
        
        /// <summary>
        /// The Wskazane lists passed here hold whatever the last chart rebuild collected. They
        /// match the current selection only if the charts were redrawn after it changed. The file
        /// name is passed without its folder.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            dokonajPomiarow(
                this.dane,
                this.daneWskazane,
                this.przyrostyWzgledne,
                this.przyrostyWzgledneWskazane,
                this.przyrostyLogarytmiczne,
                this.przyrostyLogarytmiczneWskazane,
                this.danezroznicowane,
                this.danezroznicowaneWskazane,
                System.IO.Path.GetFileName(FileName),
                this.MACD,
                this.signal, 
                99);
        }
    }
}
