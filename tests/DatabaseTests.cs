/*
 * Opens the maintenance page's job properties dialog for an export-to-SQL job and checks its SQL
 * Server tab, its column list and its OK checks, plus the service restart dialog. Windows Forms
 * messages are pumped by hand with Application.DoEvents, with no message loop running. Every
 * message box is answered in advance through Ui.AnswerEach, and its texts are read from the array
 * that call returns. Connections go to NoServer, so each one fails, and the tests check which
 * message comes first and that the form and buttons are usable again after the background work
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EnterpriseMaintenance;
using EnterpriseMaintenance.Controls;
using EnterpriseMaintenance.Dialogs;
using selmcrmi.ImportExportSettings;
using Xunit;

namespace Tests
{
    /// <summary>The SQL Server side of an export-to-database job, its columns, and the service restart dialog.</summary>
    public class DatabaseTests
    {
        // A loopback port where nothing listens: the connection is refused at once.
        const string NoServer = "127.0.0.1,1";

        // As under a debugger on Windows, a control touched from a worker thread throws.
        public DatabaseTests()
        {
            // xUnit builds a new instance for each test, so every test starts with this check on.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        // Opens the job's properties as the page does after its licence check.
        static DJobProperties Open(ImportExportJob job)
        {
            TestData.Reset();
            Form window = ConsoleHost.Program.CreateMainWindow();
            window.Show();
            Application.DoEvents();
            EntMaintenancePage page = (EntMaintenancePage)window.Controls[0];
            // The property is cleared and then read, so the dialog comes from the page's getter
            // after the reset, not from an earlier test.
            page.DlgJobProperties = null;
            DJobProperties dlg = page.DlgJobProperties;
            dlg.DataObject = job;
            dlg.IsReadOnly = false;
            // Closing the dialog also closes the main window, so each test's dlg.Close() removes
            // everything Open created.
            dlg.FormClosed += delegate { window.Close(); };
            // Shown modeless with the window as owner, so the test keeps running while the dialog
            // is open.
            dlg.Show(window);
            Application.DoEvents();
            return dlg;
        }

        static ImportExportJob SqlJob(string server, params string[] columns)
        {
            // SQL authentication is set so that the user-name check applies; any columns given
            // become the job's selected table columns.
            ImportExportJob job = new ImportExportJob
            {
                Type = ImportExportJob.JobType.ExportToSQL,
                SqlServerName = server,
                SqlDatabaseName = "events",
                SqlTableName = "export",
                DBAuthenticationType = ImportExportJob.AuthenticationType.SqlAuthentication,
                SqlUserName = "sa",
                SqlPassword = "secret"
            };
            job.SqlTableColumns.AddRange(columns);
            return job;
        }

        static T Show<T>(DJobProperties dlg, string tab, string control) where T : Control
        {
            TabControl tabs = Ui.Find<TabControl>(dlg, "tabProperties");
            // The tab is selected and messages are pumped before the lookup, so the page's
            // controls exist and are loaded when they are found.
            tabs.SelectedTab = tabs.TabPages[tab];
            Application.DoEvents();
            return Ui.Find<T>(dlg, control);
        }

        // Pumps messages (background workers report back through them) until done holds.
        static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // After 60 seconds, a worker that never reports back fails the test with "timed
                // out" instead of hanging it.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Each row fills one more field than the row before, so the four rows show the order of
        /// the checks: server, database, table, user; the single space in the second row still
        /// counts as an empty database name.
        /// </summary>
        [Theory]
        [InlineData("", "", "", "", "Enter the name of the SQL Server.")]
        [InlineData(NoServer, " ", "", "", "Enter the name of the database.")]
        [InlineData(NoServer, "events", "", "", "Enter the name of the table.")]
        [InlineData(NoServer, "events", "export", "", "Enter the user name.")]
        public void TestConnectionRefusesEmptyFieldsInOrder(string server, string database, string table, string user, string message)
        {
            DJobProperties dlg = Open(SqlJob(server));
            DatabaseSettings settings = Show<DatabaseSettings>(dlg, "tabPageSqlSettingsForExport", "databaseSettingsScheduled");
            settings.DataBaseName = database;
            settings.TableName = table;
            settings.UserName = user;
            // Answers are set up before the press, because the message box is modal and would
            // block it.
            string[] shown = Ui.AnswerEach("btnOK");
            Ui.Press(settings, "buttonTestConnection");
            Assert.Equal(message, shown[0]);
            Assert.False(settings.WasConnectionVerified);
            // No connection is tried, so nothing is verified and the button stays enabled.
            Assert.True(Ui.Find<Button>(settings, "buttonTestConnection").Enabled);
            dlg.Close();
        }

        [Fact]
        public void OkWithEmptyServerIsRefusedAndKeepsTheDialogOpen()
        {
            DJobProperties dlg = Open(SqlJob(""));
            string[] shown = Ui.AnswerEach("btnOK");
            Ui.Press(dlg, "btnOK");
            Assert.Equal("Enter the name of the SQL Server.", shown[0]);
            // The refused OK leaves the dialog open.
            Assert.True(dlg.Visible);
            dlg.Close();
        }

        [Fact]
        public void TestConnectionToServerThatDoesNotAnswerReportsFailureAndReenablesForm()
        {
            DJobProperties dlg = Open(SqlJob(NoServer));
            DatabaseSettings settings = Show<DatabaseSettings>(dlg, "tabPageSqlSettingsForExport", "databaseSettingsScheduled");
            Button test = Ui.Find<Button>(settings, "buttonTestConnection");
            string[] shown = Ui.AnswerEach("btnOK");
            test.PerformClick();
            // The dialog is disabled at once when the click starts the background test, before any
            // result comes in.
            Assert.False(dlg.Enabled);
            WaitFor(() => settings.IsWorkerTestConnectionEnded);
            Assert.StartsWith("The connection to the database failed: ", shown[0]);
            Assert.False(settings.HasConnectionSucceeded);
            Assert.True(dlg.Enabled);
            Assert.True(test.Enabled);
            // The button text is restored, including its access key marker.
            Assert.Equal("Test &connection", test.Text);
            dlg.Close();
        }

        [Fact]
        public void ColumnsTabListsStandardColumnsCheckedAndLocked()
        {
            DJobProperties dlg = Open(SqlJob(NoServer, "time", "id"));
            ListView list = Show<ListView>(dlg, "tabPageColumnsToExport", "ListViewColumns");
            // The job lists time before id, but the list shows id first, so the order comes from
            // the list and not from the job.
            Assert.Equal(new[] { "id", "time", "category", "computer", "event id", "log", "source", "user" },
                list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Time is drawn in GrayText, which marks a column that cannot be unchecked.
            Assert.Equal(System.Drawing.SystemColors.GrayText, list.Items[1].ForeColor);
            list.Items[0].Checked = false;
            list.Items[2].Checked = true;
            list.Items[2].Checked = false;
            // Id stays checked after being unchecked, while checking and then unchecking category
            // takes it out, so only id and time remain.
            Assert.Equal(new[] { "id", "time" }, list.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));

            ContextMenuStrip menu = list.ContextMenuStrip;
            ToolStripItem checkAll = menu.Items["checkAllToolStripMenuItem"];
            // Check all is read while the menu is shown: it is enabled while some column is
            // unchecked and disabled once all 8 are checked.
            menu.Show(list, 0, 0);
            Assert.True(checkAll.Enabled);
            checkAll.PerformClick();
            menu.Close();
            Assert.Equal(8, list.CheckedItems.Count);
            menu.Show(list, 0, 0);
            Assert.False(checkAll.Enabled);
            menu.Close();

            Ui.Find<CheckBox>(dlg, "CheckBoxAllColumns").Checked = true;
            // Exporting all columns disables the column list.
            Assert.False(list.Enabled);
            dlg.Close();
        }

        [Fact]
        public void OkRefusesAnEmptyColumnSelectionUnlessExportAll()
        {
            ImportExportJob job = SqlJob(NoServer);
            DJobProperties dlg = Open(job);
            // With no columns selected, OK first tries the connection, which fails; it then asks
            // whether to keep the settings, answered Yes, and only then refuses the empty
            // selection. That is three boxes, answered OK, Yes and OK.
            string[] shown = Ui.AnswerEach("btnOK", "btnYes", "btnOK");
            Ui.Press(dlg, "btnOK");
            Assert.StartsWith("The connection to the database failed: ", shown[0]);
            Assert.Equal("Could not connect to the SQL Server " + NoServer + ". Do you want to keep these settings anyway?", shown[1]);
            Assert.Equal("Select at least one column for the database table.", shown[2]);
            // The refusal switches to the columns tab so the selection can be made there.
            Assert.Equal("tabPageColumnsToExport", Ui.Find<TabControl>(dlg, "tabProperties").SelectedTab.Name);
            Assert.True(dlg.Visible);

            Ui.Find<CheckBox>(dlg, "CheckBoxAllColumns").Checked = true;
            Ui.Find<CheckBox>(dlg, "checkBoxMarkAsDeleted").Checked = true;
            // The same connection failure and question come again; with all columns set, Yes lets
            // OK close the dialog.
            shown = Ui.AnswerEach("btnOK", "btnYes");
            Ui.Press(dlg, "btnOK");
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            // The flags land on the job object passed in as DataObject, so the dialog writes to
            // that object itself.
            Assert.True(job.HasAllColumns);
            Assert.True(job.HasMarkAsDeletedEnabled);
            dlg.Close();
        }

        [Fact]
        public void UpdateTableReportsTheConnectorsFailure()
        {
            DJobProperties dlg = Open(SqlJob(NoServer, "id"));
            Button update = Show<Button>(dlg, "tabPageColumnsToExport", "ButtonUpdateTable");
            string[] shown = Ui.AnswerEach("btnOK");
            update.PerformClick();
            // Update Table stays disabled until its background work ends, and the failure message
            // names both the database and the server.
            Assert.False(update.Enabled);
            WaitFor(() => update.Enabled);
            Assert.StartsWith("Could not connect to database 'events' on SQL Server '" + NoServer + "'", shown[0]);
            Assert.Equal("&Update Table", update.Text);
            dlg.Close();
        }

        [Fact]
        public void RestartServiceWithNoServiceReportsTheErrorAndCloses()
        {
            TestData.Reset();
            DRestartService dlg = new DRestartService();
            string[] shown = Ui.AnswerEach("btnOK");
            // ShowDialog returns because the dialog closes itself after the answered error box.
            dlg.ShowDialog();
            Assert.Equal("The service could not be restarted.", shown[0]);
            Assert.False(dlg.Visible);
        }
    }
}
