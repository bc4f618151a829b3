/*
 * Checks the info window around the main window: it is shown topmost at start while the main
 * window is disabled, it is reopened as a new instance from the menu, and the update menu item
 * reaches Process.Start.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace TimeTradingChecker.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsInfoOnTopOfTheDisabledMainWindowUntilItIsClosed()
        {
            Form1 form = Ui.Start();
            info about = My.MyProject.Forms.info;

            Assert.True(about.Visible);
            Assert.True(about.TopMost);
            Assert.False(form.Enabled);

            // Closing info through its accept button disposes it and enables the main window
            // again.
            about.AcceptButton.PerformClick();

            Assert.True(about.IsDisposed);
            Assert.True(form.Enabled);
        }

        [Fact]
        public void AboutShowsANewInfoAfterTheFirstWasClosed()
        {
            Form1 form = Ui.Start();
            info first = My.MyProject.Forms.info;
            first.Close();

            // After the first info is closed, the menu gets a new instance from
            // My.MyProject.Forms.
            form.InformacjeOProgramieToolStripMenuItem.PerformClick();

            info again = My.MyProject.Forms.info;
            Assert.NotSame(first, again);
            Assert.True(again.Visible);
            // Disabling the form by hand shows that closing info is what enables it.
            form.Enabled = false;
            again.Close();
            Assert.True(form.Enabled);
        }

        // Debian's Mono refuses to hand a URL to a browser (Win32Exception), so the test sees the click reach Process.Start.
        [Fact]
        public void UpdateStartsTheProgramsPage()
        {
            Form1 form = Ui.Start();
            My.MyProject.Forms.info.Close();

            var refused = Assert.Throws<Win32Exception>(() => form.AktualizacjaProgramuToolStripMenuItem.PerformClick());

            Assert.Contains("Process.Start", refused.StackTrace);
            Assert.Contains("AktualizacjaProgramuToolStripMenuItem_Click", refused.StackTrace);
        }
    }
}
