/*
 * Drives the job properties dialog from end to end. Each test resets the settings store and saves
 * one import/export job. It then opens the main window, shows the page's properties dialog for
 * that job, and lets a callback work the dialog's designer fields and buttons before reading back
 * the single stored job. Edit saves through UpdateJob only when the dialog returns OK, so a
 * refused or cancelled dialog leaves the job as first stored. OkRefused captures the refusal
 * message and the tab left selected, and Storage writes a password-protected storage folder for
 * the password checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using EnterpriseMaintenance;
using EnterpriseMaintenance.Controls;
using selmcrmi.FiltersSettings;
using selmcrmi.ImportExportSettings;
using Xunit;

namespace Tests
{
    public class JobPropertiesTests
    {
        /// <summary>
        /// Settings template: {0} and {1} become the main file storage path and name, which Edit
        /// defaults to a folder that does not exist and the name main.
        /// </summary>
        const string Rights = "<UserRights><Right Name=\"Options.DatabaseOperations\" Value=\"7\"/></UserRights>"
            + "<DbConnections><MainFileStorage Path=\"{0}\" DbName=\"{1}\"/></DbConnections>";

        // Stores the job, then opens its properties as the page's OpenJobProperties does after its licence
        // check; act works the shown dialog and closes it. Returns the job as stored afterwards.
        static ImportExportJob Edit(string encryption, ImportExportJob job, Action<DJobProperties> act, string mainPath = "/nowhere/events", string mainName = "main")
        {
            // Reset rebuilds the store from this XML, so the store holds only the job added next,
            // and GetJobs().Single() at the end finds that job.
            TestData.Reset("<Settings>" + string.Format(Rights, mainPath, mainName) + encryption + "</Settings>");
            ImpExpSettingsMgr.AddJob(job);
            ImpExpSettingsMgr.CommitChanges();
            // The dialog hangs off the page inside a shown main window; DoEvents lets the window
            // finish loading before its first control is cast to the page.
            Form window = ConsoleHost.Program.CreateMainWindow();
            window.Show();
            Application.DoEvents();
            EntMaintenancePage page = (EntMaintenancePage)window.Controls[0];
            // The property is read straight after null is assigned, so the page is relied on to
            // hand back a newly built dialog for this job.
            page.DlgJobProperties = null;
            page.DlgJobProperties.DataObject = job;
            page.DlgJobProperties.IsReadOnly = false;
            // The callback is registered before ShowDialog because the modal call blocks until act
            // closes the dialog.
            Ui.OnNextForm(f => act((DJobProperties)f));
            // Only an OK result is saved; Cancel, or an OK that the dialog refuses, leaves the
            // stored job as it was.
            if (page.DlgJobProperties.ShowDialog() == DialogResult.OK)
                ImpExpSettingsMgr.UpdateJob(page.DlgJobProperties.Job);
            window.Close();
            return ImpExpSettingsMgr.GetJobs().Single();
        }

        // Reads a designer field, or a property of it ("field.Property").
        static object Value(object owner, string path)
        {
            string[] parts = path.Split('.');
            object value = Ui.Field<object>(owner, parts[0]);
            // Only the first two parts are used: "edExportFolder.Text" reads the Text property of
            // the edExportFolder field, and a path without a dot returns the field itself.
            return parts.Length == 1 ? value : value.GetType().GetProperty(parts[1]).GetValue(value);
        }

        static ImportExportJob Job(ImportExportJob.JobType type)
        {
            // These are the values OpensWithTheTabsAndValuesOfItsType expects each type's first
            // field to show: /srv/x as a path, store as a storage name and srv1 as a server.
            return new ImportExportJob { Type = type, Path = "/srv/x", DLibName = "store", IsSourceDBMain = false, SqlServerName = "srv1" };
        }

        // Pressing OK on a dialog whose check fails: returns the message shown, and the dialog stays open.
        static string OkRefused(DJobProperties dlg, out string tab)
        {
            string shown = null;
            // The message box shows during the Press call, so its callback must be set first; it
            // records the box's text and answers OK.
            Ui.OnNextForm(m => shown = Ui.Answer(m, "btnOK"));
            Ui.Press(dlg, "btnOK");
            // A refused OK leaves the dialog visible, so the selected tab shows where the dialog
            // sent the user; if OK was accepted and the dialog closed, tab is null.
            tab = dlg.Visible ? Ui.Field<TabControl>(dlg, "tabProperties").SelectedTab.Name : null;
            // Cancel closes the dialog so that Edit's ShowDialog returns without saving.
            Ui.Press(dlg, "btnCancel");
            return shown;
        }

        static string Storage(string name, string password)
        {
            // The folder sits under the test data folder and is reused if an earlier call already
            // made it.
            string dir = Path.Combine(TestData.Folder, "storage");
            Directory.CreateDirectory(dir);
            byte[] salt = { 7, 1, 9, 4 };
            // The meta file holds the base64 salt and the SHA-256 of the salt bytes followed by
            // the UTF-8 password; the password tests depend on the dialog accepting only the
            // password hashed here.
            byte[] hash = SHA256.Create().ComputeHash(salt.Concat(Encoding.UTF8.GetBytes(password)).ToArray());
            // The file is named after the storage, so Storage("arch", ...) writes arch_meta.xml;
            // the returned folder is then used as a job path or as the main storage path.
            File.WriteAllText(Path.Combine(dir, name + "_meta.xml"), "<StorageMeta Encrypted=\"true\" PasswordSalt=\""
                + Convert.ToBase64String(salt) + "\" PasswordHash=\"" + Convert.ToBase64String(hash) + "\"/>");
            return dir;
        }

        /// <summary>
        /// Each case lists the tabs the dialog shows for one job type, without their tabPage
        /// prefix, and one field that must show a value taken from Job.
        /// </summary>
        [Theory]
        [InlineData(ImportExportJob.JobType.ExportToFolder, "ExportToFile Data PeriodFilter EncryptDecrypt Anon", "edExportFolder.Text", "/srv/x")]
        [InlineData(ImportExportJob.JobType.ExportToSQL, "SqlSettingsForExport ColumnsToExport Anon PeriodFilter Data", "databaseSettingsScheduled.ServerName", "srv1")]
        [InlineData(ImportExportJob.JobType.CommitDeletion, "CommitDeletion Decrypt Anon", "selectDLibDatabaseControlDeletion.FolderPath", "/srv/x")]
        [InlineData(ImportExportJob.JobType.CopyData, "CopyData Data PeriodFilter EncryptDecrypt Anon", "copyDatabaseControl1.FromDatabaseName", "store")]
        [InlineData(ImportExportJob.JobType.ImportFromFolder, "Import Data Decrypt", "edImportFolder.Text", "/srv/x")]
        [InlineData(ImportExportJob.JobType.ImportFromLegacyFS, "LegacyFS Data Anon", "textBoxPathToDLib.Text", "/srv/x")]
        [InlineData(ImportExportJob.JobType.ImportFromFolderPlus, "Import Data Decrypt Anon", "edImportFolder.Text", "/srv/x")]
        [InlineData(ImportExportJob.JobType.ImportFromSQL, "SqlSettings Data Anon", "cbServer.Text", "srv1")]
        public void OpensWithTheTabsAndValuesOfItsType(ImportExportJob.JobType type, string tabs, string field, string expected)
        {
            string shownTabs = null;
            object shown = null;
            // AnonymizeData is on so that types offering the Anon tab show it; ImportFromFolder
            // still has no Anon tab.
            Edit("<Encryption AnonymizeData=\"true\"/>", Job(type), dlg =>
            {
                // Substring(7) drops the seven-character tabPage prefix, so tabPageAnon becomes
                // Anon.
                shownTabs = string.Join(" ", Ui.Field<TabControl>(dlg, "tabProperties").TabPages.Cast<TabPage>().Select(p => p.Name.Substring(7)));
                shown = Value(dlg, field);
                Ui.Press(dlg, "btnCancel");
            });
            Assert.Equal(tabs, shownTabs);
            Assert.Equal(expected, shown);
        }

        [Theory]
        [InlineData(ImportExportJob.JobType.ImportFromSQL)]
        [InlineData(ImportExportJob.JobType.ImportFromLegacyFS)]
        [InlineData(ImportExportJob.JobType.ImportFromFolderPlus)]
        public void EditsOfTheImportTypesAreStored(ImportExportJob.JobType type)
        {
            ImportExportJob job = Job(type);
            job.Filter.Lines.Add(new FilterLine { FieldName = "source", FieldOperator = FieldOperator.Equal, StringValue = "app" });
            string storage = Storage("arch", "pw");
            // All import fields are filled whatever the type; only those on the job type's own
            // tabs are expected to reach the stored job, as the three branches below check.
            ImportExportJob saved = Edit("", job, dlg =>
            {
                Ui.Field<TextBox>(dlg, "edImportFolder").Text = "/srv/new";
                Ui.Field<DecryptDataControl>(dlg, "decryptDataControl").Password = "pw";
                Ui.Field<TextBox>(dlg, "textBoxPathToDLib").Text = storage;
                Ui.Field<ComboBox>(dlg, "cbServer").Text = "srv2";
                Ui.Field<TextBox>(dlg, "edDatabase").Text = "events2027";
                Ui.Field<RadioButton>(dlg, "rbSQL").Checked = true;
                Ui.Field<TextBox>(dlg, "edUser").Text = "sa";
                Ui.Field<TextBox>(dlg, "edPassword").Text = "pw";
                // Clearing the conditions editor must remove the source filter line added above,
                // for every import type.
                Ui.Field<CommonUtils.Reporter.QueryRestrictionsEditor>(dlg, "queryRestrictionsEditor").ConditionsList.Clear();
                Ui.Press(dlg, "btnOK");
            });
            Assert.Empty(saved.Filter.Lines);
            // For the legacy store the name is expected to become arch, the storage that Storage
            // wrote into the chosen folder, not the store name set by Job; for the folder import
            // the decrypt password also sets Decrypt.
            if (type == ImportExportJob.JobType.ImportFromSQL)
                Assert.Equal("srv2 events2027 SqlAuthentication sa pw", string.Join(" ", saved.SqlServerName, saved.SqlDatabaseName, saved.DBAuthenticationType, saved.SqlUserName, saved.SqlPassword));
            else if (type == ImportExportJob.JobType.ImportFromLegacyFS)
                Assert.Equal(storage + " arch", saved.Path + " " + saved.DLibName);
            else
                Assert.Equal("/srv/new pw True", string.Join(" ", saved.Path, saved.Password, saved.Decrypt));
        }

        /// <summary>
        /// Turns off export-all, picks the older-than or in-the-last radio button, fills that
        /// radio's range control and presses OK, so the period is saved along with the filter.
        /// </summary>
        static void SetPeriod(DJobProperties dlg, string radio, string range, string amount, string unit)
        {
            Ui.Field<CheckBox>(dlg, "checkBoxExportAll").Checked = false;
            Ui.Field<RadioButton>(dlg, radio).Checked = true;
            MaintenanceDateRange dates = Ui.Field<MaintenanceDateRange>(dlg, range);
            dates.PeriodRange = amount;
            dates.OccurrenceRange = unit;
            Ui.Press(dlg, "btnOK");
        }

        /// <summary>
        /// The saved Period packs the choice, amount and unit together: older than 7 Days gives o7d
        /// and a Less_Than date line, while in the last 2 Weeks gives l2w and a Greater_Than date
        /// line.
        /// </summary>
        [Theory]
        [InlineData("radioButtonOlderThan", "maintenanceDateRangeOlderThan", "7", "Days", "o7d", FieldOperator.Less_Than)]
        [InlineData("radioButtonInTheLast", "maintenanceDateRangeInTheLast", "2", "Weeks", "l2w", FieldOperator.Greater_Than)]
        public void SaveWritesThePeriodAndItsFilterLine(string radio, string range, string amount, string unit, string pattern, FieldOperator op)
        {
            ImportExportJob job = Job(ImportExportJob.JobType.ExportToFolder);
            // The trailing backslash is expected to be trimmed on save, giving C:\out.
            job.Path = "C:\\out\\";
            job.Filter.Lines.Add(new FilterLine { FieldName = "source", FieldOperator = FieldOperator.Equal, StringValue = "app" });
            ImportExportJob saved = Edit("", job, dlg => SetPeriod(dlg, radio, range, amount, unit));
            Assert.Equal("C:\\out", saved.Path);
            Assert.Equal(pattern, saved.Period);
            Assert.Equal(int.Parse(amount), saved.TimeAmount);
            Assert.Equal(unit, saved.Occurrence);
            FilterLine period = saved.PeriodFilter.Lines.Single();
            Assert.Equal("date", period.FieldName);
            Assert.Equal(op, period.FieldOperator);
            // The date condition is appended after the job's existing source line in Filter, and
            // it is also kept on its own in PeriodFilter.
            Assert.Equal(new[] { "source", "date" }, saved.Filter.Lines.Select(l => l.FieldName));
        }

        [Fact]
        public void SavingAgainKeepsOneDateConditionOfTheLastPeriod()
        {
            ImportExportJob job = Job(ImportExportJob.JobType.ExportToFolder);
            job.Filter.Lines.Add(new FilterLine { FieldName = "source", FieldOperator = FieldOperator.Equal, StringValue = "app" });
            // Saving the same period a second time must not add a second date line.
            job = Edit("", job, dlg => SetPeriod(dlg, "radioButtonInTheLast", "maintenanceDateRangeInTheLast", "3", "Weeks"));
            job = Edit("", job, dlg => SetPeriod(dlg, "radioButtonInTheLast", "maintenanceDateRangeInTheLast", "3", "Weeks"));
            Assert.Equal(new[] { "source", "date" }, job.Filter.Lines.Select(l => l.FieldName));
            // Switching to older than replaces the single date line: its operator becomes
            // Less_Than and its value is today minus 10 days in the short date format.
            job = Edit("", job, dlg => SetPeriod(dlg, "radioButtonOlderThan", "maintenanceDateRangeOlderThan", "10", "Days"));
            Assert.Equal(new[] { "source", "date" }, job.Filter.Lines.Select(l => l.FieldName));
            Assert.Equal(FieldOperator.Less_Than, job.Filter.Lines[1].FieldOperator);
            Assert.Equal(DateTime.Now.AddDays(-10).ToString(selmcrmi.FormatUtils.DateFormatShort), job.Filter.Lines[1].StringValue);
        }

        [Fact]
        public void ExportAllClearsThePeriod()
        {
            ImportExportJob job = Job(ImportExportJob.JobType.CopyData);
            job.IsSourceDBMain = true;
            job.Period = "l2w";
            job.TimeAmount = 2;
            job.Occurrence = "Weeks";
            bool loaded = false;
            ImportExportJob saved = Edit("", job, dlg =>
            {
                // Checked while the dialog loads: the stored l2w period must select the
                // in-the-last radio with export-all off.
                loaded = Ui.Field<RadioButton>(dlg, "radioButtonInTheLast").Checked && !Ui.Field<CheckBox>(dlg, "checkBoxExportAll").Checked;
                Ui.Field<CheckBox>(dlg, "checkBoxExportAll").Checked = true;
                Ui.Press(dlg, "btnOK");
            });
            Assert.True(loaded);
            Assert.Equal("", saved.Period);
            Assert.Equal(0, saved.TimeAmount);
            Assert.Empty(saved.PeriodFilter.Lines);
            // With the main storage as source, the path is expected to come from the main storage
            // connection that Edit set, not from the /srv/x of Job.
            Assert.True(saved.IsSourceDBMain);
            Assert.Equal("/nowhere/events", saved.Path);
        }

        [Fact]
        public void MissingSourceStorageIsRefused()
        {
            string shown = null, tab = null;
            ImportExportJob job = Job(ImportExportJob.JobType.CommitDeletion);
            Edit("", job, dlg => shown = OkRefused(dlg, out tab));
            // The job points at /srv/x and store, which have no storage on disk; the message is
            // filled with that path and name, and the dialog stays on the CommitDeletion tab.
            Assert.Equal(string.Format(WizardTests.Res("SourceDBIsEmpty"), "/srv/x", "store"), shown);
            Assert.Equal("tabPageCommitDeletion", tab);
        }

        /// <summary>
        /// The storage folder accepts only right; a wrong password is refused on the tab that holds
        /// the password for that type, and the right one is saved along with the storage path.
        /// </summary>
        [Theory]
        [InlineData(ImportExportJob.JobType.CopyData, "wrong", "tabPageEncryptDecrypt")]
        [InlineData(ImportExportJob.JobType.CopyData, "right", null)]
        [InlineData(ImportExportJob.JobType.CommitDeletion, "wrong", "tabPageDecrypt")]
        public void StoragePasswordIsCheckedAgainstTheStorage(ImportExportJob.JobType type, string password, string refusedOn)
        {
            string shown = null, tab = null;
            bool refused = refusedOn != null;
            ImportExportJob job = Job(type);
            job.DLibName = "arch";
            job.Password = password;
            job.Path = Storage("arch", "right");
            ImportExportJob saved = Edit("", job, dlg =>
            {
                if (refused)
                    shown = OkRefused(dlg, out tab);
                else
                    Ui.Press(dlg, "btnOK");
            });
            if (refused)
            {
                Assert.Equal(string.Format(WizardTests.Res("SourceDecryptPasswordIsInvalid"), "arch"), shown);
                Assert.Equal(refusedOn, tab);
            }
            else
            {
                Assert.Equal(job.Path, saved.Path);
                Assert.Equal("right", saved.Password);
                Assert.False(saved.IsSourceDBMain);
            }
        }

        [Fact]
        public void ExportPasswordIsCheckedAgainstTheMainStorage()
        {
            string shown = null;
            // Here the main storage is itself the password-protected arch folder, so the export's
            // password is checked against it.
            ImportExportJob saved = Edit("", Job(ImportExportJob.JobType.ExportToFolder), dlg =>
            {
                Ui.Field<DecryptDataControl>(dlg, "decryptDataControl1").Password = "wrong";
                Ui.OnNextForm(m => shown = Ui.Answer(m, "btnOK"));
                Ui.Press(dlg, "btnOK");
            }, Storage("arch", "right"), "arch");
            Assert.Equal(string.Format(WizardTests.Res("SourceDecryptPasswordIsInvalid"), "arch"), shown);
            // The refused password must not reach the stored job.
            Assert.NotEqual("wrong", saved.Password);
        }

        /// <summary>
        /// The store holds p1 and p2 as anonymization passwords; an empty first password and a
        /// wrong one are refused with different messages, each filled with the main storage name.
        /// </summary>
        [Theory]
        [InlineData("", "PasswordIsEmpty")]
        [InlineData("bad", "SourceDeAnonPass1IsInvalid")]
        public void BadAnonymizationPasswordIsRefused(string password, string message)
        {
            string shown = null, tab = null;
            ImportExportJob job = Job(ImportExportJob.JobType.CommitDeletion);
            job.IsSourceDBMain = true;
            job.DeAnonymize = true;
            job.AnonPassword1 = password;
            // The second password matches the store, so only the first password can cause the
            // refusal.
            job.AnonPassword2 = "p2";
            Edit("<Encryption AnonymizeData=\"true\" Password1=\"p1\" Password2=\"p2\"/>", job, dlg => shown = OkRefused(dlg, out tab));
            Assert.Equal(string.Format(WizardTests.Res(message), "main"), shown);
            Assert.Equal("tabPageAnon", tab);
        }
    }
}
