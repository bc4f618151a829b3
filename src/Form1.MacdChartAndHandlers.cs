/*
 * Draws the MACD chart and handles several smaller form events. WykresMACD plots the last
 * iloscdanych + 1 values of histogram, signal and MACD with the same end alignment as the candle
 * chart. It then repeats the selected rows in darker series and copies them into MACDWskazane and
 * signalWskazane. The other handlers toggle charts between a panel and the whole form, number the
 * rows shown in the chart, keep the two EMA periods ordered, and release components on disposal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.CompilerServices;
namespace TimeTradingChecker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// For each x = i, the method reads item Count - 1 - (iloscdanych - i) of each list, so the
        /// last item always sits at x iloscdanych and a shorter list simply starts later.
        /// </summary>
        private void WykresMACD(int iloscdanych)
        {
            MACDWskazane.Clear();
            signalWskazane.Clear();
            Chart4.ChartAreas[0].AxisY.LabelStyle.Format = "N2";

            double minima = 0;
            double maksima = 0;

            Chart4.Series.Clear();
            Chart4.Series.Add("0");
            Chart4.Series.Add("1");
            Chart4.Series.Add("2");
            Chart4.Series.Add("3");
            Chart4.Series.Add("4");
            Chart4.Series.Add("5");

            Chart4.Series[0].Name = "Histogram";
            Chart4.Series[0].Color = Color.LightGray;
            Chart4.Series[0].BorderWidth = 1;
            Chart4.Series[0].ChartType = SeriesChartType.Column;

            Chart4.Series[1].Name = "Signal";
            Chart4.Series[1].Color = Color.Tomato;
            Chart4.Series[1].BorderWidth = 1;
            Chart4.Series[1].ChartType = SeriesChartType.Line;
            Chart4.Series[1].MarkerStyle = MarkerStyle.Circle;

            Chart4.Series[2].Name = "MACD";
            Chart4.Series[2].Color = Color.Aqua;
            Chart4.Series[2].BorderWidth = 2;
            Chart4.Series[2].ChartType = SeriesChartType.Line;
            Chart4.Series[2].MarkerStyle = MarkerStyle.Circle;

            Chart4.Series[3].Name = "Histogram wskazany";
            Chart4.Series[3].Color = Color.Gray;
            Chart4.Series[3].BorderWidth = 1;
            Chart4.Series[3].ChartType = SeriesChartType.Column;


            Chart4.Series[4].Name = "Signal wskazany";
            Chart4.Series[4].Color = Color.Red;
            Chart4.Series[4].BorderWidth = 2;
            Chart4.Series[4].MarkerStyle = MarkerStyle.Circle;
            Chart4.Series[4].ChartType = SeriesChartType.Line;

            Chart4.Series[5].Name = "MACD wskazany";
            Chart4.Series[5].Color = Color.Blue;
            Chart4.Series[5].BorderWidth = 2;
            Chart4.Series[5].MarkerStyle = MarkerStyle.Circle;
            Chart4.Series[5].ChartType = SeriesChartType.Line;


            // With Interval 0 the strip is drawn once instead of repeating along the axis.
            var strip = new StripLine();
            strip.Interval = 0d;
            strip.StripWidth = 1;
            strip.BackColor = Color.LightSkyBlue;
            Chart4.ChartAreas[0].AxisY.StripLines.Add(strip);


            int i;
            var loopTo = iloscdanych;
            for (i = 0; i <= loopTo; i++)
            {
                if (histogram.Count - 1 - (iloscdanych - i) >= 0)
                    Chart4.Series[0].Points.AddXY(i, histogram[histogram.Count - 1 - (iloscdanych - i)]);
                else
                {
                }

                if (signal.Count - 1 - (iloscdanych - i) >= 0)
                    Chart4.Series[1].Points.AddXY(i, signal[signal.Count - 1 - (iloscdanych - i)]);
                else
                {
                }

                if (MACD.Count - 1 - (iloscdanych - i) >= 0)
                    Chart4.Series[2].Points.AddXY(i, MACD[MACD.Count - 1 - (iloscdanych - i)]);
                else
                {
                }
            }

            int j;
            var loopTo1 = Chart4.Series.Count - 1;
            // Series 3 to 5 have no points yet at this step, so the range comes from the full
            // series. Starting both bounds at 0 keeps zero inside the axis.
            for (j = 0; j <= loopTo1; j++)
            {
                if (Chart4.Series[j].Enabled)
                {
                    int k;
                    var loopTo2 = Chart4.Series[j].Points.Count - 1;
                    for (k = 0; k <= loopTo2; k++)
                    {
                        double cena = Chart4.Series[j].Points[k].YValues[0];
                        if (cena < minima)
                            minima = cena;
                        if (cena > maksima)
                            maksima = cena;
                    }
                }
            }

            var IloscZaznaczonych = new List<int>();
            var loopTo3 = iloscdanych;
            for (int i1 = 0; i1 <= loopTo3; i1++)
            {
                // Selected rows in the window index MACD, signal and histogram without a bound
                // check. Each selected row therefore needs an entry in all three lists, or the
                // lookup throws.
                if (DataGridView1.Rows[DataGridView1.Rows.Count - 1 - (iloscdanych - i1)].Selected)
                {
                    MACDWskazane.Add(MACD[MACD.Count - 1 - (iloscdanych - i1)]);
                    signalWskazane.Add(signal[signal.Count - 1 - (iloscdanych - i1)]);
                    IloscZaznaczonych.Add(i1);
                    Chart4.Series[3].Points.AddXY(i1, histogram[histogram.Count - 1 - (iloscdanych - i1)]);
                    Chart4.Series[5].Points.AddXY(i1, MACD[MACD.Count - 1 - (iloscdanych - i1)]);
                    Chart4.Series[4].Points.AddXY(i1, signal[signal.Count - 1 - (iloscdanych - i1)]);
                }
                else
                {
                }
            }

            // A single value cannot form a line, so the highlighted series switch to markers.
            if (MACD.Count == 1)
            {
                Chart4.Series[4].ChartType = SeriesChartType.Point;
                Chart4.Series[5].ChartType = SeriesChartType.Point;
            }

            // Records the x position of the first selected row in the window.
            if (IloscZaznaczonych.Count > 0)
                globalneprzesuniecieMacd = IloscZaznaczonych[0];

            Chart4.ChartAreas[0].AxisY.Minimum = minima;
            Chart4.ChartAreas[0].AxisY.Maximum = maksima;
        }

        private void Chart4_Click(object sender, EventArgs e)
        {
            // Each click moves the chart between Panel3 and the form itself, filling whichever
            // parent it lands in. BringToFront keeps it above sibling controls.
            if (Chart4.Parent == this)
            {
                Chart4.Parent = Panel3;
                Chart4.Dock = DockStyle.Fill;
                Chart4.BringToFront();
            }
            else
            {
                Chart4.Parent = this;
                Chart4.Dock = DockStyle.Fill;
                Chart4.BringToFront();
            }
        }

        private void wykres_DoubleClick(object sender, EventArgs e)
        {
            if (wykres.Parent == this)
            {
                wykres.Parent = Panel1;
                wykres.Dock = DockStyle.Fill;
                wykres.BringToFront();
            }
            else
            {
                wykres.Parent = this;
                wykres.Dock = DockStyle.Fill;
                wykres.BringToFront();
            }
        }

        private void DataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Numbers only the last NumericUpDown1.Value rows, starting at 0, to match the chart x
            // positions: with 100 rows and a value of 20, rows 80..99 are labelled 0..19. The
            // header width grows to fit the text plus 20 pixels and is never reduced here.
            if (DataGridView1.Rows.Count > NumericUpDown1.Value)
            {
                if (e.RowIndex > DataGridView1.Rows.Count - NumericUpDown1.Value - 1m)
                {
                    string strLineNo = Conversions.ToString(e.RowIndex - (DataGridView1.Rows.Count - NumericUpDown1.Value));
                    var size = e.Graphics.MeasureString(strLineNo, Font);
                    if (DataGridView1.RowHeadersWidth < (int)Math.Round(size.Width + 20f))
                        DataGridView1.RowHeadersWidth = (int)Math.Round(size.Width + 20f);
                    var b = SystemBrushes.ControlText;
                    e.Graphics.DrawString(strLineNo, Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - size.Height) / 2f);
                }
            }
        }

        private void NumericUpDown4_ValueChanged(object sender, EventArgs e)
        {
        }

        private void NumericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the first EMA period below the second. If NumericUpDown5 drops to 26 while
            // NumericUpDown4 is 30, NumericUpDown4 becomes 25 and cannot be raised above that.
            if (NumericUpDown4.Value > NumericUpDown5.Value - 1m)
                NumericUpDown4.Value = NumericUpDown5.Value - 1m;
            NumericUpDown4.Maximum = NumericUpDown5.Value - 1m;
        }

        private void InformacjeOProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.info.Show();
        }

        private void AktualizacjaProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://program.example/index.php/w-poszukiwaniu-przeszlosci/");
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in the finally block, so the form is released even if disposing
            // the components throws.
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
