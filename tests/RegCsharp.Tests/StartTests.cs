using System.Windows.Forms;
using Xunit;

namespace RegCsharp.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAndReportMenuShowsTheReport()
        {
            MainForm m = Ui.Start();
            Assert.True(m.Visible);
            Assert.Same(m, m.drawArea1.Owner);
            Ui.Menu(m, "reportToolStripMenuItem");
            Assert.True(m.frmreport.Visible);
            m.frmreport.Hide();
            m.Dispose();
        }
    }
}
