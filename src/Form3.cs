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
        public List<Tuple<string, double>> Podobienstwa { get; set; }

        public List<Tuple<string, string, double, double, double, double>> Dane { get; set; }

        public List<Tuple<double, double, double, double>> DaneWskazane { get; set; }

        public int PrzesuniecieMacd { get; set; }

        public int IloscDanych { get; set; }

        public int MiejscaPoPrzecinku { get; set; }

        public string Tytul { get; set; }

        public int TypSzukania { get; set; }

        public bool TylkoOpenClose { get; set; }

        public Form3()
        {
            InitializeComponent();
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            Text = Tytul;
            foreach (Tuple<string, double> podobny in Podobienstwa)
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
            string nazwa = Podobienstwa[ListBox1.SelectedIndex].Item1;
            int start = Dane.FindIndex(d => d.Item1 + " " + d.Item2 == nazwa);
            for (int i = 0; i < DaneWskazane.Count && start + i < Dane.Count; i++)
            {
                var d = Dane[start + i];
                znaleziony.Points.AddXY(i, d.Item4, d.Item5, d.Item3, d.Item6);
            }
            for (int i = 0; i < DaneWskazane.Count; i++)
            {
                var d = DaneWskazane[i];
                wskazany.Points.AddXY(DaneWskazane.Count + 1 + i, d.Item2, d.Item3, d.Item1, d.Item4);
            }
        }
    }
}
