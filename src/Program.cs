using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace TimeTradingChecker
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The code reads numbers by turning "." into ",", so it needs a culture with a decimal comma.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
            Application.EnableVisualStyles();
            Application.Run(My.MyProject.Forms.Form1);
        }
    }
}
