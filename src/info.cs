using System;
using System.Windows.Forms;

namespace TimeTradingChecker
{
    public partial class info : Form
    {
        public info()
        {
            InitializeComponent();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void info_FormClosed(object sender, FormClosedEventArgs e)
        {
            My.MyProject.Forms.Form1.Enabled = true;
        }
    }
}
