using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TimeTradingChecker
{
    // Lists the periods that a search found and draws the one chosen beside the selected rows.
    public partial class Form3 : Form
    {
        public List<Tuple<string, double>> MyData { get; set; }

        public List<Tuple<string, string, double, double, double, double>> MyData2 { get; set; }

        public List<Tuple<double, double, double, double>> MyData3 { get; set; }

        public int MyData4 { get; set; }

        public int MyData5 { get; set; }

        public int MyData6 { get; set; }

        public string MyData7 { get; set; }

        public int MyData8 { get; set; }

        public bool MyData9 { get; set; }

        public Form3()
        {
            InitializeComponent();
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            Text = MyData7;
            foreach (Tuple<string, double> podobny in MyData)
            {
                ListBox1.Items.Add(podobny.Item1 + "   " + (podobny.Item2 * 100).ToString("N2") + " %");
            }
        }

        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Chart1.Series.Clear();
            Series znaleziony = Chart1.Series.Add("znaleziony");
            znaleziony.ChartType = SeriesChartType.Stock;
            znaleziony.Color = Color.Black;
            znaleziony.BorderWidth = 2;
            Series wskazany = Chart1.Series.Add("zaznaczony");
            wskazany.ChartType = SeriesChartType.Stock;
            wskazany.Color = Color.Red;
            wskazany.BorderWidth = 2;
            string nazwa = MyData[ListBox1.SelectedIndex].Item1;
            int start = MyData2.FindIndex(d => d.Item1 + " " + d.Item2 == nazwa);
            for (int i = 0; i < MyData3.Count && start + i < MyData2.Count; i++)
            {
                var d = MyData2[start + i];
                znaleziony.Points.AddXY(i, d.Item4, d.Item5, d.Item3, d.Item6);
            }
            for (int i = 0; i < MyData3.Count; i++)
            {
                var d = MyData3[i];
                wskazany.Points.AddXY(MyData3.Count + 1 + i, d.Item2, d.Item3, d.Item1, d.Item4);
            }
        }
    }
}
