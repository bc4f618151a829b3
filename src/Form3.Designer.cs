using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TimeTradingChecker
{
    public partial class Form3
    {
        internal ListBox ListBox1;

        internal Chart Chart1;

        private void InitializeComponent()
        {
            ListBox1 = new ListBox();
            Chart1 = new Chart();
            SuspendLayout();
            ListBox1.Dock = DockStyle.Left;
            ListBox1.Width = 260;
            ListBox1.SelectedIndexChanged += ListBox1_SelectedIndexChanged;
            Chart1.Dock = DockStyle.Fill;
            Chart1.ChartAreas.Add(new ChartArea());
            ClientSize = new Size(900, 450);
            Controls.AddRange(new Control[] { Chart1, ListBox1 });
            Load += Form3_Load;
            ResumeLayout(false);
        }
    }
}
