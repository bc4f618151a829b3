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
            // Mono does not enable again a main form that Application.Run(form) starts and its Load disables,
            // so the main form is shown and the loop runs until it closes.
            Form1 form = My.MyProject.Forms.Form1;
            form.FormClosed += (sender, e) => Application.ExitThread();
            form.Show();
            Application.Run();
        }
    }
}
