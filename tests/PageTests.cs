/*
 * Exercises the database operations page through its main window. Each test resets the store,
 * writes jobs straight into it, opens the window with chosen rows selected, then clicks actions,
 * raises list events or answers dialogs. Checks cover both the virtual job list and the stored
 * jobs and statuses. Jobs are written with Store before Open so the page reads them on load, and
 * StoreStatus edits impexp.xml directly to add run results. Dialogs and message boxes are answered
 * by callbacks registered before the action that shows them, and Dispose closes the window a test
 * opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using EnterpriseMaintenance;
using GfiAppFramework;
using selmcrmi.DatabaseMaintenance;
using selmcrmi.FiltersSettings;
using selmcrmi.ImportExportSettings;
using Xunit;
using T = selmcrmi.ImportExportSettings.ImportExportJob.JobType;

namespace Tests
{
    public class PageTests : IDisposable
    {
        /// <summary>
        /// {0} is the rights value; the constructor uses 7, and RightsBitsRefuseActions swaps in
        /// smaller values.
        /// </summary>
        const string Settings = "<Settings><UserRights><Right Name=\"Options.DatabaseOperations\" Value=\"{0}\"/></UserRights>"
            + "<DbConnections><MainFileStorage Path=\"/data/events\" DbName=\"main\"/></DbConnections></Settings>";
        Form m_window;
        EntMaintenancePage m_page;

        public PageTests()
        {
            // xUnit builds a new instance for each test, so every test starts from a store with no
            // jobs.
            TestData.Reset(string.Format(Settings, 7));
        }

        public void Dispose()
        {
            // Closes the window Open left, so that the next test's window is the only one open.
            m_window?.Close();
        }

        /// <summary>
        /// Selects the given row indexes once the window has loaded; the second DoEvents lets the
        /// list's selection handlers run before the test acts.
        /// </summary>
        void Open(params int[] selected)
        {
            m_window = ConsoleHost.Program.CreateMainWindow();
            m_window.Show();
            Application.DoEvents();
            m_page = (EntMaintenancePage)m_window.Controls[0];
            foreach (int row in selected)
                List.SelectedIndices.Add(row);
            Application.DoEvents();
        }

        /// <summary>
        /// The job list is read through VirtualListSize, so rows are counted from that property
        /// rather than from a stored item collection.
        /// </summary>
        ListView List { get { return Ui.Find<ListView>(m_page, "lvJobs"); } }

        /// <summary>
        /// Columns as the tests read them: 0 id, 1 description, 2 date range, 3 filter, 4 priority,
        /// 5 enabled state, 6 last run, 7 last status.
        /// </summary>
        string Cell(int row, int column)
        {
            return List.Items[row].SubItems[column].Text;
        }

        string[] Column(int column)
        {
            return Enumerable.Range(0, List.VirtualListSize).Select(r => Cell(r, column)).ToArray();
        }

        void Click(string name)
        {
            object item = Ui.Field<object>(m_page, name);
            // Link labels are clicked through Ui; menu and toolbar items use PerformClick, and any
            // other field type throws on the cast.
            if (item is LinkLabel link) Ui.Click(link); else ((ToolStripItem)item).PerformClick();
        }

        // Raises a control's event as Windows would (its protected On… method), so the designer's wiring runs.
        static void Raise(Control control, string method, EventArgs e)
        {
            // NonPublic with Instance lets reflection reach the protected On... methods that the
            // control type inherits.
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        static ImportExportJob Store(T type, int priority, string path = "/data/events", bool enabled = true, Action<ImportExportJob> set = null)
        {
            ImportExportJob job = new ImportExportJob { Type = type, Priority = priority, Path = path, Enabled = enabled };
            // set runs before AddJob, so any changes made in it are stored as well.
            set?.Invoke(job);
            ImpExpSettingsMgr.AddJob(job);
            ImpExpSettingsMgr.CommitChanges();
            return job;
        }

        static int[] Priorities()
        {
            // Ordered by path, so with jobs on /a, /b and /c the result gives their priorities in
            // that fixed order, whatever order the list shows.
            return ImpExpSettingsMgr.GetJobs().OrderBy(j => j.Path).Select(j => j.Priority).ToArray();
        }

        // Writes a job status into the store as the job-runner service leaves it.
        static void StoreStatus(string jobId, bool succeeded, string error, bool running = false)
        {
            // The last-run time is fixed so that DateRangeAndLastStatusTexts can compare the
            // formatted cell exactly.
            JobStatus status = new JobStatus { JobId = jobId, LastRun = new DateTime(2024, 5, 6, 7, 8, 9), WasRuned = true, LastRunSucceded = succeeded, ErrorMessage = error, IsRuning = running };
            string file = Path.Combine(TestData.Folder, "impexp.xml");
            XDocument doc = XDocument.Load(file);
            // The JobStatuses element is created when the first status is written.
            if (doc.Root.Element("JobStatuses") == null)
                doc.Root.Add(new XElement("JobStatuses"));
            // Each status is serialized into a document of its own, and its root element is then
            // moved into the store.
            XDocument item = new XDocument();
            using (var writer = item.CreateWriter())
                new XmlSerializer(typeof(JobStatus)).Serialize(writer, status);
            doc.Root.Element("JobStatuses").Add(item.Root);
            doc.Save(file);
        }

        [Fact]
        public void OpensWithEmptyList()
        {
            Open();
            Assert.True(Ui.Find<Label>(m_page, "lblEmptyList").Visible);
            Assert.Equal(0, List.VirtualListSize);
            Assert.Equal("0 job(s)", Framework.StatusBarText);
        }

        [Fact]
        public void OpensWithJobList()
        {
            // Column 0 shows the job Id's hash code in hex, the filter column renders the source
            // line as source = 'app', and a job that never ran shows N/A in its last two columns.
            ImportExportJob delete = Store(T.CommitDeletion, 1, set: j => { j.Period = "o7d"; j.TimeAmount = 7; j.Occurrence = "Days";
                j.Filter.Lines.Add(new FilterLine { FieldName = "source", StringValue = "app" }); });
            ImportExportJob export = Store(T.ExportToSQL, 2, enabled: false, set: j => { j.SqlDatabaseName = "Backup"; j.SqlServerName = "srv"; });
            // Running the disabled export once gives its row a last-run time of today and a
            // failure status, because no runner service is present.
            JobRunner.RunImportExportJob(export, true, false);
            Open();
            Assert.Equal(new[] { delete.Id.GetHashCode().ToString("X"), "Delete events from /data/events", "Events older than 7 Days", "source = 'app'", "1", "Enabled", "N/A", "N/A" },
                Enumerable.Range(0, 8).Select(c => Cell(0, c)));
            Assert.Equal(new[] { "Export to database Backup on server srv", "All events", "", "2", "Disabled" }, Enumerable.Range(1, 5).Select(c => Cell(1, c)));
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Cell(1, 6).Substring(0, 10));
            Assert.Equal("Failed: no job runner service is installed, the job did not run", Cell(1, 7));
            Assert.False(Ui.Find<Label>(m_page, "lblEmptyList").Visible);
            Assert.Equal("2 job(s)", Framework.StatusBarText);
        }

        [Fact]
        public void SortsByClickedColumnAndReverses()
        {
            // The list opens in priority order. A first click on the description sorts it
            // ascending and a second click reverses it; two clicks on priority end with the
            // highest first.
            Store(T.CommitDeletion, 2, "/a", enabled: false);
            Store(T.ExportToSQL, 1, "/b");
            Store(T.CopyData, 3, "/c");
            Open();
            Assert.Equal(new[] { "1", "2", "3" }, Column(4));
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Copy data from /c to ", "Delete events from /a", "Export to database  on server " }, Column(1));
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Export to database  on server ", "Delete events from /a", "Copy data from /c to " }, Column(1));
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(5));
            Assert.Equal(new[] { "Enabled", "Enabled", "Disabled" }, Column(5));
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(4));
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(4));
            Assert.Equal(new[] { "3", "2", "1" }, Column(4));
        }

        // Drives the wizard the page opens through the Delete-data route to its finish page.
        static void AnswerWizard(string route, bool runNow, List<string> pages)
        {
            // Registered before the click that opens the wizard. Next leaves the first page and
            // route picks the job type; three more Next presses then record each page reached, and
            // the run-now or schedule choice is made before the last Next.
            Ui.OnNextForm(f =>
            {
                CommonUtils.Wizard.Wizard wizard = Ui.Field<CommonUtils.Wizard.Wizard>(f, "wizardNewJob");
                wizard.btnNext.PerformClick();
                Ui.Find<RadioButton>(f, route).Checked = true;
                for (int i = 0; i < 3; i++)
                {
                    wizard.btnNext.PerformClick();
                    pages.Add(wizard.CurrentPage.Name);
                }
                Ui.Find<RadioButton>(f, runNow ? "rbRunNow" : "rbSchedule").Checked = true;
                wizard.btnNext.PerformClick();
            });
        }

        [Fact]
        public void CreatesJobWithWizard()
        {
            Store(T.CopyData, 1, "/c");
            Open();
            List<string> pages = new List<string>();
            AnswerWizard("rbDeleteData", false, pages);
            Click("actCreateJob");
            Assert.Equal(new[] { "wizardPageDelete", "wizardPageFilter", "wizardPageFinish" }, pages);
            // The wizard's job joins the list after the existing one with priority 2, and its
            // range defaults to older than 7 Days.
            Assert.Equal(new[] { "Delete events from /data/events", "Events older than 7 Days", "", "2", "Enabled" }, Enumerable.Range(1, 5).Select(c => Cell(1, c)));
            Assert.Equal("2 job(s)", Framework.StatusBarText);

            pages.Clear();
            // Run now on the export route is expected to leave the job count at two while the
            // store gains a single status with WasRuned true.
            AnswerWizard("rbExportToDatabase", true, pages);
            Click("mnuCreateNewJob");
            Assert.Equal(new[] { "wizardPageExportToDatabase", "wizardPageFilter", "wizardPageFinish" }, pages);
            Assert.Equal(2, ImpExpSettingsMgr.GetJobs().Count);
            Assert.Equal("true", (string)XDocument.Load(Path.Combine(TestData.Folder, "impexp.xml")).Descendants("WasRuned").Single());
        }

        [Fact]
        public void EditIsRefusedByLicenceAndSavesBehindIt()
        {
            Store(T.ImportFromFolder, 1, "/import");
            Open(0);
            // Three OK answers cover the three ways of editing: the edit action, a double-click on
            // the row and Enter.
            string[] texts = Ui.AnswerEach("btnOK", "btnOK", "btnOK");
            Click("actEditJob");
            Raise(List, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(Enumerable.Repeat("Your licence does not allow editing database operation jobs.", 3), texts);

            // Behind the check, as the page goes on after it (the refresh timer stopped: the handler alone updates the row).
            Ui.Field<Timer>(m_page, "refreshTimer").Stop();
            m_page.DlgJobProperties = null;
            // The dialog is given the page's own job object from its jobsList field.
            m_page.DlgJobProperties.DataObject = Ui.Field<List<ImportExportJob>>(m_page, "jobsList")[0];
            m_page.DlgJobProperties.IsReadOnly = false;
            Ui.OnNextForm(f =>
            {
                Ui.Field<TextBox>(f, "edImportFolder").Text = "/import/new";
                Ui.Press(f, "btnOK");
                f.Close();
            });
            m_page.DlgJobProperties.ShowDialog();
            Assert.Equal("/import/new", ImpExpSettingsMgr.GetJobs().Single().Path);
            // The row text changes although the timer is stopped, so the dialog's OK handling
            // updates the list itself.
            Assert.Equal("Import files from folder /import/new", Cell(0, 1));
        }

        [Fact]
        public void DeletesSelectedJobsAfterQuestion()
        {
            Store(T.CopyData, 1, "/a");
            Store(T.CopyData, 2, "/b");
            Store(T.CopyData, 3, "/c");
            Store(T.CopyData, 4, "/d");
            // Rows 0 and 2 hold the jobs on /a and /c; Delete asks a single question, and Yes
            // removes both jobs.
            Open(0, 2);
            string[] texts = Ui.AnswerEach("btnYes");
            Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Are you sure you want to delete the selected jobs?" }, texts);
            Assert.Equal(new[] { "/b", "/d" }, ImpExpSettingsMgr.GetJobs().Select(j => j.Path).OrderBy(p => p));
            // The two jobs left, which had priorities 2 and 4, are renumbered 1 and 2.
            Assert.Equal(new[] { 1, 2 }, Priorities());
            Assert.Equal(new[] { "1", "2" }, Column(4));
        }

        [Fact]
        public void RaisesAndLowersPriority()
        {
            Store(T.CopyData, 1, "/a");
            Store(T.CopyData, 2, "/b");
            Store(T.CopyData, 3, "/c");
            // Row 1 is /b at priority 2. Raising it swaps it with /a, giving 2,1,3 by path, and
            // the selection follows it to row 0. Lowering it from the menu swaps it back to 1,2,3,
            // and Ctrl+Down then swaps it with /c, giving 1,3,2.
            Open(1);
            Click("actIncreasePriority");
            Assert.Equal(new[] { 2, 1, 3 }, Priorities());
            Assert.Equal(new[] { 0 }, List.SelectedIndices.Cast<int>());
            Assert.Equal("Copy data from /b to ", Cell(0, 1));
            Click("mnuDecresePriority");
            Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Down | Keys.Control));
            Assert.Equal(new[] { 1, 3, 2 }, Priorities());
        }

        [Fact]
        public void EnablesAndDisablesJobs()
        {
            Store(T.CopyData, 1, "/a");
            Store(T.CopyData, 2, "/b");
            Open(0);
            // mnuJobEnable switches the selected row's state, so the enabled /a becomes Disabled.
            Click("mnuJobEnable");
            Assert.Equal(new[] { "Disabled", "Enabled" }, Column(5));
            List.SelectedIndices.Add(1);
            Click("disableAllToolStripMenuItem");
            Assert.Equal(new[] { "Disabled", "Disabled" }, Column(5));
            Click("enableAllToolStripMenuItem");
            Assert.Equal(new[] { true, true }, ImpExpSettingsMgr.GetJobs().Select(j => j.Enabled));
            Assert.Equal(new[] { "Enabled", "Enabled" }, Column(5));
        }

        [Fact]
        public void RunsJobNow()
        {
            ImportExportJob job = Store(T.CopyData, 1);
            Open(0);
            // Starts a process named esmdlibm that lasts 30 seconds; while it runs, Run now must
            // ask the QstRunMultipleJobs question, and answering No must leave the job without a
            // status.
            string runner = Path.Combine(TestData.Folder, "esmdlibm");
            File.Copy("/bin/sleep", runner);
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(runner, "30"))
            {
                string question = null;
                Ui.OnNextForm(f => question = Ui.Answer(f, "btnNo"));
                Click("actRunJobNow");
                process.Kill();
                Assert.Equal(WizardTests.Res("QstRunMultipleJobs"), question);
                Assert.False(MaintenanceSettingsMgr.HasStatus(job.Id));
            }
            // With the process killed, the job runs at once, records a status and shows today's
            // last-run time along with the no-runner failure.
            Click("actRunJobNow");
            Assert.True(MaintenanceSettingsMgr.HasStatus(job.Id));
            Assert.StartsWith("Failed: no job runner", Cell(0, 7));
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), Cell(0, 6));
        }

        [Fact]
        public void OptionsDialogLoadsChecksAndSavesSchedule()
        {
            ImpExpSettingsMgr.GetJobs();
            // The last of TimeFrame's nine characters is 1 and the one before it is 0; the dialog
            // shows them as True in column 8 and False in column 7 of the grid's first row.
            // Interval 48 loads as 2 with unit index 1.
            ImpExpSettingsMgr.Schedule.TimeFrame = "000000001";
            ImpExpSettingsMgr.Schedule.StartDate = new DateTime(2030, 1, 2, 3, 4, 5);
            ImpExpSettingsMgr.Schedule.Interval = 48;
            ImpExpSettingsMgr.CommitChanges();
            Open();
            string loaded = null, refused = null;
            Ui.OnNextForm(f =>
            {
                CommonUtils.CalendarList grid = Ui.Field<CommonUtils.CalendarList>(f, "calendarList");
                TextBox interval = Ui.Field<TextBox>(f, "edFrequency");
                ComboBox unit = Ui.Field<ComboBox>(f, "cbFrequencyUnit");
                loaded = string.Join(",", grid[0, 8], grid[0, 7], Ui.Field<DateTimePicker>(f, "dtpkNextScanDate").Value.Date.ToString("yyyy-MM-dd"),
                    Ui.Field<DateTimePicker>(f, "dtpkNextScanTime").Value.ToString("HH:mm:ss"), interval.Text, unit.SelectedIndex);
                // With unit 0, an interval of 30 is refused and the dialog stays open; 5 is
                // accepted and stored as Interval 5, and the start date is unchanged.
                unit.SelectedIndex = 0;
                interval.Text = "30";
                Ui.OnNextForm(box => refused = Ui.Answer(box, "btnOK"));
                Ui.Press(f, "btnOK");
                interval.Text = "5";
                Ui.Press(f, "btnOK");
            });
            Click("actOpenGeneralProperties");
            Assert.Equal("True,False,2030-01-02,03:04:05,2,1", loaded);
            Assert.Equal("The interval is not valid.", refused);
            string store = File.ReadAllText(Path.Combine(TestData.Folder, "impexp.xml"));
            Assert.Contains("<Interval>5</Interval>", store);
            Assert.Contains("<StartDate>2030-01-02T03:04:05</StartDate>", store);
        }

        [Fact]
        public void ReloadsOnStoreChangeAndFullRefresh()
        {
            Open();
            Store(T.CopyData, 1);
            // The store change is picked up without any action on the page, so the list is polled
            // up to 40 times at 50 ms, two seconds in all.
            for (int i = 0; i < 40 && List.VirtualListSize == 0; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            Assert.Equal(1, List.VirtualListSize);
            // With the timer stopped, only the fullRefresh request can bring in the second job,
            // and the asserts that follow expect it to have done so by the time SendRequest
            // returns.
            Ui.Field<Timer>(m_page, "refreshTimer").Stop();
            Store(T.CopyData, 2);
            Framework.SendRequest("test", m_page.ID, "fullRefresh", false);
            Assert.Equal("2 job(s)", Framework.StatusBarText);
            Assert.Equal(new[] { "1", "2" }, Column(4));
        }

        // The FAQ link is not clicked: it starts the browser (Process.Start); its address is checked instead.
        [Fact]
        public void HelpQuickGuideFaqAndQuickLaunchLinks()
        {
            Open();
            Click("actionLinkHelp");
            // The help topic and file are read from page fields; the help file and the quick guide
            // page are expected in the test data folder.
            Assert.Equal("1010", Ui.Field<string>(m_page, "helpTopicGeneral"));
            Assert.Equal(TestData.Folder + "\\help.chm", Ui.Field<string>(m_page, "helpFile"));
            Assert.Equal("https://localhost/faq.htm", Ui.Field<string>(m_page, "faqLink"));

            CommonUtils.QSDMinimizeButton.QuickGuide guide = Ui.Field<CommonUtils.QSDMinimizeButton.QuickGuide>(m_page, "quickGuide1");
            Click("actLinkQuickGuide");
            Assert.True(guide.Visible);
            Assert.Equal("Database Operations", guide.Title);
            Assert.Equal(TestData.Folder + "\\quickguide_dboperations.htm", guide.NavigateTo);
            Ui.Press(guide, "btnClose");
            Assert.False(guide.Visible);

            // Requests are counted before the click, so the one the quick launch sends is found by
            // that index.
            int sent = Framework.Requests.Count;
            Click("actionQucikLaunch");
            FrameworkRequest request = Framework.Requests[sent];
            Assert.Equal(new object[] { "idComputers", "select", "initWizard" }, new object[] { request.TargetId, request.Method, request.Arguments[0] });
        }

        [Theory]
        [InlineData(3, "mnuJobDelete", "btnYes btnOK")]
        [InlineData(5, "mnuCreateNewJob", "btnOK")]
        [InlineData(6, "mnuIncreasePriority", "btnOK")]
        [InlineData(1, "mnuJobEnable", "btnOK")]
        [InlineData(4, "actRunJobNow", "btnOK")]
        public void RightsBitsRefuseActions(int rights, string action, string answers)
        {
            // Each rights value replaces the constructor's 7. The action's last message must be
            // the rights refusal and impexp.xml must keep the same text; deleting first asks its
            // question, answered Yes, before the refusal appears.
            TestData.Reset(string.Format(Settings, rights));
            Store(T.CopyData, 1, "/a");
            Store(T.CopyData, 2, "/b");
            string before = File.ReadAllText(Path.Combine(TestData.Folder, "impexp.xml"));
            Open(1);
            string[] texts = Ui.AnswerEach(answers.Split(' '));
            Click(action);
            Assert.Equal("You do not have the rights to do this.", texts.Last());
            Assert.Equal(before, File.ReadAllText(Path.Combine(TestData.Folder, "impexp.xml")));
        }

        [Fact]
        public void DescribesEachJobType()
        {
            // Priority is the enum value plus one, so the list, sorted by priority, follows the
            // enum's order; eight descriptions are expected, one for each value.
            foreach (T type in Enum.GetValues(typeof(T)))
                Store(type, (int)type + 1, "/p", set: j => { j.DestinationPath = "/d"; j.SqlDatabaseName = "db"; j.SqlServerName = "srv"; });
            Open();
            Assert.Equal(new[] { "Export to file in /p", "Export to database db on server srv", "Delete events from /p", "Copy data from /p to /d",
                "Import files from folder /p", "Import from legacy file storage /p", "Import legacy files from folder /p", "Import from SQL database db on server srv" }, Column(1));
        }

        [Fact]
        public void DateRangeAndLastStatusTexts()
        {
            // Period codes cover older than, an upper-case L that still reads as in the last, an
            // empty code for all events, and an unknown x prefix that gives no text.
            string[,] ranges = { { "o7d", "7", "Days" }, { "L2w", "2", "Weeks" }, { "", "0", "" }, { "x1d", "1", "Days" }, { "o3d", "3", "Days" } };
            List<ImportExportJob> jobs = Enumerable.Range(0, 5).Select(i => Store(T.CopyData, i + 1,
                set: j => { j.Period = ranges[i, 0]; j.TimeAmount = int.Parse(ranges[i, 1]); j.Occurrence = ranges[i, 2]; })).ToList();
            // Job 0 gets no status and shows N/A. The others cover success, failure with and
            // without a message, and a running status, which the list shows as Stopped.
            StoreStatus(jobs[1].Id, true, null);
            StoreStatus(jobs[2].Id, false, "disk full");
            StoreStatus(jobs[3].Id, false, "");
            StoreStatus(jobs[4].Id, true, null, running: true);
            Open();
            Assert.Equal(new[] { "Events older than 7 Days", "Events in the last 2 Weeks", "All events", "", "Events older than 3 Days" }, Column(2));
            Assert.Equal(new[] { "N/A", "Completed successfully", "Failed: disk full", "Failed", "Stopped" }, Column(7));
            // The last-run cell shows StoreStatus's fixed time with the date joined by dashes and
            // the time by colons.
            Assert.Equal("2024-05-06 07:08:09", Cell(1, 6));
        }
    }
}
