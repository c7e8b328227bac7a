/*
 * Tests the new-job wizard through its real window. Each test resets the data folder with
 * Settings, builds and shows DNewJobWizard, reaches its private Wizard by reflection and moves on
 * to the job type page. It then checks radio buttons or fills child controls and presses Next and
 * Back as a user would. Assertions compare page names, message box texts read through Ui, and the
 * ImportExportJob that GetNewJob builds. Expected texts come from the application's own resources
 * through Res.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonUtils.Wizard;
using EnterpriseMaintenance;
using EnterpriseMaintenance.Controls;
using selmcrmi.DbStructure;
using selmcrmi.ImportExportSettings;
using Xunit;

namespace Tests
{
    public class WizardTests
    {
        /// <summary>
        /// The default user rights plus a MainFileStorage connection; Open writes this as
        /// settings.xml before each wizard is built.
        /// </summary>
        const string Settings = "<Settings><UserRights><Right Name=\"Options.DatabaseOperations\" Value=\"7\"/></UserRights>"
            + "<DbConnections><MainFileStorage Path=\"/data/events\" DbName=\"main\"/></DbConnections></Settings>";

        /// <summary>
        /// Reads a static resource property by reflection from the assembly that holds
        /// EntMaintenancePage, so expected texts are the very strings the wizard shows.
        /// </summary>
        internal static string Res(string name)
        {
            return (string)typeof(EntMaintenancePage).Assembly.GetType("EnterpriseMaintenance.Properties.Resources")
                .GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        // The wizard as the page's NewJob creates it, shown and moved on to the job type page.
        static DNewJobWizard Open(out Wizard wizard)
        {
            TestData.Reset(Settings);
            DNewJobWizard w = new DNewJobWizard();
            w.Show();
            // Lets the newly shown window handle its pending messages before controls are read and
            // pressed.
            Application.DoEvents();
            wizard = Ui.Field<Wizard>(w, "wizardNewJob");
            // One Next from the first page; every test starts on wizardPageJobType, which the back
            // route below ends on.
            Ui.Press(wizard, "btnNext");
            return w;
        }

        // Checks the job type (Export to file and Import as if the licence allowed them) and fills what its pages need.
        static void Choose(DNewJobWizard w, string choice, string source)
        {
            Ui.Field<RadioButton>(w, choice).Checked = true;
            if (choice == "rbExportToFile")
                Ui.Field<ExportToFileControl>(w, "exportToFileControl").FolderPath = source;
            // With a null source the import control keeps its defaults, which the route test
            // expects to skip the decrypt page.
            if (choice == "rbImport" && source != null)
            {
                ImportFromFileControl import = Ui.Field<ImportFromFileControl>(w, "importFromFileControl");
                import.IsOtherFolderSelected = true;
                import.FolderPath = source;
            }
        }

        [Fact]
        public void ExportAndImportNeedTheLicence()
        {
            Wizard wizard;
            DNewJobWizard w = Open(out wizard);
            // Settings grants no licence for these job types, so both choices stay disabled and
            // the restriction label is shown.
            Assert.False(Ui.Field<RadioButton>(w, "rbExportToFile").Enabled);
            Assert.False(Ui.Field<RadioButton>(w, "rbImport").Enabled);
            Label licence = Ui.Field<Label>(w, "lblLicenseExport");
            Assert.True(licence.Visible);
            Assert.Equal("[" + Res("LicenseRestricted") + "]", licence.Text);
            w.Close();
        }

        [Theory]
        [InlineData("rbExportToDatabase", null, "wizardPageExportToDatabase")]
        [InlineData("rbDeleteData", null, "wizardPageDelete")]
        [InlineData("rbExportToFile", "/tmp", "wizardPageSelectDatabase wizardPageExportToFile wizardPageEncrypt")]
        [InlineData("rbImport", null, "wizardPageImportFromFile")]
        [InlineData("rbImport", "/tmp", "wizardPageImportFromFile wizardPageDecrypt")]
        public void NextAndBackFollowTheRoute(string choice, string source, string route)
        {
            Wizard wizard;
            DNewJobWizard w = Open(out wizard);
            Choose(w, choice, source);
            // Every route ends on the filter page. For rbImport with "/tmp", Next must visit
            // wizardPageImportFromFile, wizardPageDecrypt and wizardPageFilter in order.
            List<string> pages = route.Split(' ').ToList();
            pages.Add("wizardPageFilter");
            foreach (string name in pages)
            {
                Ui.Press(wizard, "btnNext");
                Assert.Equal(name, wizard.CurrentPage.Name);
            }
            // Reversed and with the job type page added, skipping the current filter page leaves
            // the pages Back must reach, ending where Open began.
            pages.Reverse();
            pages.Add("wizardPageJobType");
            foreach (string name in pages.Skip(1))
            {
                Ui.Press(wizard, "btnBack");
                Assert.Equal(name, wizard.CurrentPage.Name);
            }
            w.Close();
        }

        [Theory]
        [InlineData("logtype", "wizardPageFilter", "NoLogSelected")]
        [InlineData("database", "wizardPageExportToDatabase", "InvalidDatabaseName")]
        [InlineData("folder", "wizardPageExportToFile", "DirectoryIsEmpty")]
        public void PageCheckRefusesBadInput(string fault, string stays, string message)
        {
            Wizard wizard;
            DNewJobWizard w = Open(out wizard);
            if (fault == "folder")
            {
                Choose(w, "rbExportToFile", "  ");
                Ui.Press(wizard, "btnNext");
            }
            else if (fault == "database")
            {
                ExportToDatabaseControl export = Ui.Field<ExportToDatabaseControl>(w, "exportToDatabaseControl");
                export.ExportToBackupDatabase = false;
                export.DatabaseName = " ";
            }
            else
            {
                // Two Nexts with no radio checked reach wizardPageFilter, the page this case must
                // stay on, so the check below adds no further press.
                Ui.Press(wizard, "btnNext");
                Ui.Press(wizard, "btnNext");
                Ui.Field<DataFilterControl>(w, "dataFilterControl").LogTypes = new List<LogType>();
            }
            // The folder case is on wizardPageSelectDatabase after one Next and needs one more;
            // the database case is still on the job type page.
            if (wizard.CurrentPage.Name != stays)
                Ui.Press(wizard, "btnNext");
            string shown = null;
            // Next opens a modal message box; its message loop keeps the WinForms timer ticking,
            // so the box is answered and its text kept while Press waits.
            Ui.OnNextForm(f => shown = Ui.Answer(f, "btnOK"));
            Ui.Press(wizard, "btnNext");
            Assert.Equal(Res(message), shown);
            Assert.Equal(stays, wizard.CurrentPage.Name);
            w.Close();
        }

        [Fact]
        public void ExportToOtherDatabaseJobMatchesChoices()
        {
            Wizard wizard;
            DNewJobWizard w = Open(out wizard);
            ExportToDatabaseControl export = Ui.Field<ExportToDatabaseControl>(w, "exportToDatabaseControl");
            export.ExportToBackupDatabase = false;
            export.DatabaseName = "Archive";
            export.Hours = 49;
            // The job is built straight from the controls, without paging through the wizard.
            ImportExportJob job = w.GetNewJob();
            Assert.Equal(ImportExportJob.JobType.ExportToSQL, job.Type);
            Assert.Equal("Archive", job.SqlDatabaseName);
            // The test expects 49 hours to become the period "o3d", an amount of 3 and the
            // occurrence "Days".
            Assert.Equal("o3d", job.Period);
            Assert.Equal(3, job.TimeAmount);
            Assert.Equal("Days", job.Occurrence);
            Assert.Equal("WindowsEvents W3CEx Syslog SnmpTrap", string.Join(" ", job.LogTypes));
            w.Close();
        }
    }
}
