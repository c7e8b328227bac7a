using System.Windows.Forms;
using EnterpriseMaintenance;
using GfiAppFramework;
using selmcrmi.ImportExportSettings;
using Xunit;

namespace Tests
{
    public class PageTests
    {
        static EntMaintenancePage Open(out Form window)
        {
            window = ConsoleHost.Program.CreateMainWindow();
            window.Show();
            Application.DoEvents();
            return (EntMaintenancePage)window.Controls[0];
        }

        [Fact]
        public void OpensWithEmptyList()
        {
            TestData.Reset();
            Form window;
            EntMaintenancePage page = Open(out window);
            Assert.True(Ui.Find<Label>(page, "lblEmptyList").Visible);
            Assert.Equal("0 job(s)", Framework.StatusBarText);
            bool answered = false;
            Ui.OnNextForm(f => { answered = true; f.Close(); });
            new Form().ShowDialog();
            Assert.True(answered);
            window.Close();
        }
    }
}
