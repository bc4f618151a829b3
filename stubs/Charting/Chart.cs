// Stand-in for the Windows chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is empty, so this holds what the program puts into its charts and paints it plainly.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Column, Stock }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum MarkerStyle { None, Square, Circle }

    public class Chart : Control
    {
        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Series = new SeriesCollection(this);
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();

        public SeriesCollection Series { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var drawn = Series.Where(s => s.Enabled).ToList();
            var points = drawn.SelectMany(s => s.Points).Where(p => !p.IsEmpty).ToList();
            if (ChartAreas.Count == 0 || points.Count == 0)
                return;
            Axis axis = ChartAreas[0].AxisY;
            double yMin = double.IsNaN(axis.Minimum) ? points.Min(p => p.YValues.Min()) : axis.Minimum;
            double yMax = double.IsNaN(axis.Maximum) ? points.Max(p => p.YValues.Max()) : axis.Maximum;
            var columns = drawn.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            if (columns.Count > 0)
            {
                yMin = Math.Min(yMin, 0);
                yMax = Math.Max(yMax, 0);
            }
            double xMin = points.Min(p => p.XValue) - 1, xMax = points.Max(p => p.XValue) + 1;
            if (yMax <= yMin)
                yMax = yMin + 1;
            float step = (float)(ClientSize.Width / (xMax - xMin));
            Func<double, float> X = x => (float)((x - xMin) * step);
            Func<double, float> Y = y => (float)(ClientSize.Height - 5 - (y - yMin) / (yMax - yMin) * (ClientSize.Height - 10));
            float columnWidth = step * 2 / 3 / Math.Max(1, columns.Count);
            foreach (Series series in drawn)
            {
                using (var pen = new Pen(series.Color, Math.Max(1, series.BorderWidth)))
                using (var brush = new SolidBrush(series.Color))
                {
                    PointF? last = null;
                    foreach (DataPoint p in series.Points)
                    {
                        if (p.IsEmpty)
                        {
                            last = null;
                            continue;
                        }
                        float x = X(p.XValue), y = Y(p.YValues[0]);
                        switch (series.ChartType)
                        {
                            case SeriesChartType.Stock:
                                e.Graphics.DrawLine(pen, x, y, x, Y(p.YValues[1]));
                                e.Graphics.DrawLine(pen, x - step / 4, Y(p.YValues[2]), x, Y(p.YValues[2]));
                                e.Graphics.DrawLine(pen, x, Y(p.YValues[3]), x + step / 4, Y(p.YValues[3]));
                                break;
                            case SeriesChartType.Column:
                                e.Graphics.FillRectangle(brush, x - step / 3 + columns.IndexOf(series) * columnWidth, Math.Min(y, Y(0)), columnWidth, Math.Abs(Y(0) - y));
                                break;
                            case SeriesChartType.Line:
                                if (last.HasValue)
                                    e.Graphics.DrawLine(pen, last.Value, new PointF(x, y));
                                last = new PointF(x, y);
                                break;
                            default:
                                e.Graphics.FillEllipse(brush, x - 3, y - 3, 6, 6);
                                break;
                        }
                    }
                }
            }
        }
    }

    public class ChartArea
    {
        public Axis AxisY { get; } = new Axis();

        // The real control works out its axis scale here; this stand-in scales when it paints.
        public void RecalculateAxesScale()
        {
        }
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        public Collection<StripLine> StripLines { get; } = new Collection<StripLine>();
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class StripLine
    {
        public double Interval { get; set; }

        public double StripWidth { get; set; }

        public Color BackColor { get; set; }
    }

    // Series and points repaint their chart when they change, as the real control does.
    public class SeriesCollection : Collection<Series>
    {
        private readonly Control owner;

        internal SeriesCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Owner = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }

        public Series this[string name] => this.First(s => s.Name == name);

        public Series Add(string name)
        {
            var series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class Series
    {
        public string Name { get; set; }

        public Color Color { get; set; } = Color.SteelBlue;

        public int BorderWidth { get; set; } = 1;

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;

        public MarkerStyle MarkerStyle { get; set; }

        public bool Enabled { get; set; } = true;

        public bool IsValueShownAsLabel { get; set; }

        public string LabelFormat { get; set; }

        public Color LabelBackColor { get; set; }

        public Color LabelBorderColor { get; set; }

        public ChartDashStyle LabelBorderDashStyle { get; set; }

        public int LabelAngle { get; set; }

        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SmartLabelStyle
    {
        public bool Enabled { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Control Owner { get; set; }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }

        // Y values that are all null make an empty point, a gap in the series.
        public int AddXY(object xValue, params object[] yValue)
        {
            bool empty = yValue.All(y => y == null);
            Add(new DataPoint
            {
                XValue = Convert.ToDouble(xValue),
                YValues = yValue.Select(y => y == null ? 0.0 : Convert.ToDouble(y)).ToArray(),
                IsEmpty = empty
            });
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; }

        public bool IsEmpty { get; set; }
    }
}
