/*
 * Lists the import/export maintenance jobs in a virtual list view and lets the user create, edit,
 * delete, enable, reprioritise and run them. Jobs are read from ImpExpSettingsMgr into jobsList
 * and sorted by CompareJobs under the current sortColumn and sortAscending.
 * BuildJobListDescription then turns them into cached rows in jobDescriptions, which
 * lvJobs_RetrieveVirtualItem hands out by index. Row i, jobsList[i] and jobDescriptions[i] must
 * therefore stay aligned, so every change to jobsList is followed by a rebuild and a refresh.
 * Rights come from the shared user rights policy loaded in OnSelect, and a license check gates job
 * properties. A timer reloads the list whenever the stored settings change.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using EventsManagerAudit;
using GfiAppFramework;
using GfiAppFramework.UI;
using GfiAppFramework.UI_Controls;
using CommonUtils;
using CommonUtils.Panels;
using CommonUtils.VirtualListDoubleBuffered;
using CmdLineCommon;
using selmcrmi;
using selmcrmi.DatabaseMaintenance;
using selmcrmi.ImportExportSettings;
using selmcrmi.DbConnections;
using DbImportExport;
using selmcrmi.LicenseValidator;

namespace EnterpriseMaintenance
{
    [PagePart()]
    public partial class EntMaintenancePage : PageControl
    {
        /// <summary>
        /// Jobs in display order: index i here is row i of lvJobs and entry i of jobDescriptions,
        /// so selected indices can be used directly to look up jobs.
        /// </summary>
        private List<ImportExportJob> jobsList;
        /// <summary>
        /// Prebuilt rows served to the virtual list; they must be rebuilt whenever jobsList changes
        /// order or content, or rows show stale text.
        /// </summary>
        private List<ListViewItem> jobDescriptions;
        /// <summary>
        /// Set in OnSelect; every rights check dereferences it, so those checks depend on OnSelect
        /// having run first.
        /// </summary>
        private UserRightsPolicy userRights;
        /// <summary>
        /// These four help values stay null until LoadHelpTopics succeeds; a missing XML element
        /// yields an empty value or just the folder prefix.
        /// </summary>
        private string quickGuideDbOperations;
        private string helpTopicGeneral;
        private string helpFile;
        private string faqLink;
        /// <summary>
        /// Chooses the decrypt task when true and the encrypt task when false in bwDecrypt_DoWork.
        /// </summary>
        private bool decyptJob;
        private GlobalConfig m_globals;
        /// <summary>
        /// Backing field for DlgJobProperties; null means the next get builds a new dialog.
        /// </summary>
        private DJobProperties dlgJobProperties;
        /// <summary>
        /// Result of the license check in UpdateRights; OpenJobProperties refuses to open the
        /// dialog when this is false.
        /// </summary>
        private bool hasExRights;
        /// <summary>
        /// Column index 0 to 7 used by CompareJobs, in column header order: ID, description, date
        /// range, filter, priority, status, last run, last status.
        /// </summary>
        private int sortColumn;
        private bool sortAscending;
        /// <summary>
        /// Sent as the /database: argument by bwDecrypt_DoWork; it stays empty unless assigned
        /// elsewhere.
        /// </summary>
        private string databasename = "";
        /// <summary>
        /// Last settings modification time the timer has acted on; starting at MinValue makes the
        /// first newer stored time trigger a reload.
        /// </summary>
        private DateTime m_lastModTime = DateTime.MinValue;
        /// <summary>
        /// Extra reloads still owed after a change is seen; each timer tick spends one.
        /// </summary>
        int m_refreshCount = 0;
        public EntMaintenancePage()
        {
            InitializeComponent();
            // The default view sorts ascending on column 4.
            sortColumn = 4;
            sortAscending = true;
            // Only these three menus get the framework renderer; menuJobsMultiselection keeps the
            // default one.
            menuJob.Renderer = new GfiAppFramework.UI.ToolStrips.ContextMenuStripRenderer();
            menuGeneral.Renderer = new GfiAppFramework.UI.ToolStrips.ContextMenuStripRenderer();
            menuEmptyList.Renderer = new GfiAppFramework.UI.ToolStrips.ContextMenuStripRenderer();
            ListViewUtils.Initialize(this.lvJobs, imageList);
        }

        #region Properties
        /// <summary>
        /// Lazily creates the dialog and subscribes its SaveData event on the first get; setting
        /// null forces a fresh dialog, with a fresh subscription, on the next get.
        /// </summary>
        public DJobProperties DlgJobProperties
        {
            get 
            {
                if (dlgJobProperties == null)
                {
                    dlgJobProperties = new DJobProperties();
                    dlgJobProperties.SaveData += new CommonUtils.PropertyPage.PropertyPageBase.SaveDataDelegate(dlgJobProperties_SaveData);
                }
                return dlgJobProperties; 
            }
            set { dlgJobProperties = value; }
        }
        #endregion Properties

        /// <summary>
        /// Rebuilds page state on each selection. SetQuickGuideSettings runs after LoadHelpTopics
        /// because it reads quickGuideDbOperations, which that call fills.
        /// </summary>
        public override void OnSelect()
        {
            base.OnSelect();
            userRights = (UserRightsPolicy)Framework.GetSharedObject("loginUserRightsPolicy");
            LoadJobs();
            LoadHelpTopics();
            this.m_globals = new GlobalConfig();
            AuditOperation.LogInfo("Database Operations : module selected");
            SetQuickGuideSettings();
        }

        /// <summary>
        /// Runs when focus leaves the control and only logs; the parameterless OnLeave override
        /// below clears the status bar.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            AuditOperation.LogInfo("Database Operations : module unselected");
            base.OnLeave(e);
        }

        /// <summary>
        /// Refreshes the license state, reloads jobs from the store, and then re-evaluates the
        /// action links against the new selection.
        /// </summary>
        private void LoadJobs()
        {
            UpdateRights();
            LoadJobsList();
            UpdateActions();
        }

        /// <summary>
        /// Replaces jobsList with the stored jobs, sorts them by the current column and rebuilds
        /// the rows before the list size is set. Setting VirtualListSize can make the list request
        /// items at once, and those requests must find matching rows.
        /// </summary>
        private void LoadJobsList()
        {
            if (jobsList != null) {
                jobsList.Clear();
            }
            jobsList = ImpExpSettingsMgr.GetJobs();
            jobsList.Sort(CompareJobs);
            BuildJobListDescription();
            try
            {
                lvJobs.VirtualListSize = jobsList.Count;
            }
            catch
            {
                // System exception: when the app is closed 
            }
            // The empty-list hint is shown only when there are no jobs.
            lblEmptyList.Visible = (jobsList.Count == 0);
            this.lvJobs.Refresh();
            // Writes the job count through a resource format string; OnLeave() clears it again.
            Framework.SetStatusBar(string.Format(Properties.Resources.JobsCount, jobsList.Count));
        }

        /// <summary>
        /// Creates one row per job in jobsList order: the ID text plus seven subitems in column
        /// header order, eight columns in all. The last-run and last-status cells re-read each
        /// job's stored status, so a rebuild also refreshes them.
        /// </summary>
        private void BuildJobListDescription()
        {
            if (jobDescriptions != null)
            {
                jobDescriptions.Clear();
            }
            else
            {
                jobDescriptions = new List<ListViewItem>();
            }
            for (int i = 0; i < jobsList.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Text = FormatJobId(jobsList[i]);
                item.SubItems.Add(BuildJobDescription(jobsList[i]));
                item.SubItems.Add(BuildDateRangeFilter(jobsList[i]));
                item.SubItems.Add(BuildFilter(jobsList[i]));
                item.SubItems.Add(jobsList[i].Priority.ToString());
                item.SubItems.Add((jobsList[i].Enabled) ? Properties.Resources.Enabled : Properties.Resources.Disabled);
                item.SubItems.Add(BuildLastRunJob(jobsList[i]));
                item.SubItems.Add(BuildLastStatusJob(jobsList[i]));
                // Unknown job types get -1, which leaves the row without an icon.
                item.ImageIndex = GetJobImageIndex(jobsList[i]);
                this.jobDescriptions.Add(item);
            }
        }

        private void SetQuickGuideSettings()
        {
            quickGuide1.Description = Properties.Resources.QuickGuideDescription;
            quickGuide1.Title = Properties.Resources.QuickGuideTitle;
            quickGuide1.NavigateTo = this.quickGuideDbOperations;
        }

        /// <summary>
        /// Reads DataFolder\toolcfg_helpTopics.xml. The quick guide path is appended to the data
        /// folder and the help file to the home folder; the topic id and FAQ link are used as they
        /// are. A missing or unreadable file is logged and leaves the earlier values in place.
        /// </summary>
        private void LoadHelpTopics()
        {
            GlobalConfig config = new GlobalConfig();
            string helpTopicsFileName = config.DataFolder + "\\toolcfg_helpTopics.xml";
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(helpTopicsFileName);
                quickGuideDbOperations = config.DataFolder + GetHelpTopicValue(xmlDoc, "QuickGuideDBOperations");
                helpFile = config.HomeFolder + GetHelpTopicValue(xmlDoc, "HelpFile");
                helpTopicGeneral = GetHelpTopicValue(xmlDoc, "DatabaseOperationTopicId");
                faqLink = GetHelpTopicValue(xmlDoc, "FaqLink");
            }
            catch (Exception x)
            {
                GFILog.LogError(x.Message);
            }
        }

        /// <summary>
        /// Looks up the direct child of the HelpTopics root with the given element name; for
        /// example "FaqLink" selects /HelpTopics/FaqLink. Returns its inner text, or "" when that
        /// element is absent.
        /// </summary>
        private string GetHelpTopicValue(XmlDocument xmlDoc, string name)
        {
            XmlNode portNodeD1 = xmlDoc.SelectSingleNode("/HelpTopics/" + name);
            if (portNodeD1 != null)
            {
                return portNodeD1.InnerText;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The method name is matched case-insensitively, so "FULLREFRESH" also reloads; any other
        /// method is ignored, and the result is always null.
        /// </summary>
        public override object OnRequest(string senderId, string method, params object[] list)
        {
            if (string.Compare(method, "fullRefresh", true) == 0)
            {
                LoadJobs();
            }
            return null;
        }

        /// <summary>
        /// Clears the job count that LoadJobsList put in the status bar.
        /// </summary>
        public override void OnLeave()
        {
            Framework.SetStatusBar("");
        }

        /// <summary>
        /// The dialog is read-only unless both low bits of the policy are set: policy 3 or 7 can
        /// edit, while 1, 2 or 5 cannot (5 &amp; 3 = 1). openSchedule chooses whether the schedule
        /// page opens first.
        /// </summary>
        private void OpenGeneralProperties(bool openSchedule)
        {
            DEntMaintenanceProperties dlg = new DEntMaintenanceProperties();
            dlg.OpenOnSchedulePage = openSchedule;
            dlg.IsReadOnly = (((int)userRights.GetRightPolicy("Options.DatabaseOperations") & 3) != 3);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Works only with exactly one row selected, and only with a valid license. Setting
        /// DlgJobProperties to null first makes each edit use a new dialog. Row text is rebuilt in
        /// the SaveData handler, not here.
        /// </summary>
        private void OpenJobProperties()
        {
            if (lvJobs.SelectedIndices.Count == 1)
            {
                if (!hasExRights)
                {
                    MsgBox.Show(Properties.Resources.LicRestrictionAdvanced, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The selected row index doubles as the jobsList index because rows are built in
                // jobsList order.
                ImportExportJob jobProperties = jobsList[lvJobs.SelectedIndices[0]];
                DlgJobProperties = null;
                DlgJobProperties.DataObject = jobProperties;
                DlgJobProperties.IsReadOnly = (((int)userRights.GetRightPolicy("Options.DatabaseOperations") & 3) != 3);
                if (DlgJobProperties.ShowDialog() == DialogResult.OK)
                {
                    ImpExpSettingsMgr.UpdateJob(DlgJobProperties.Job);
                }
            }
        }

        /// <summary>
        /// Persists the edited job taken from the page's DataObject and rebuilds the rows without
        /// re-sorting, so an edited sort key takes effect at the next sort or reload. The edit is
        /// then logged to the three audit targets.
        /// </summary>
        private void dlgJobProperties_SaveData(bool isNew, CommonUtils.PropertyPage.PropertyPageBase sender)
        {
            ImportExportJob job = sender.DataObject as ImportExportJob;
            ImpExpSettingsMgr.UpdateJob(job);
            BuildJobListDescription();
            this.lvJobs.Refresh();
            Audit.LogInfo(Properties.Resources.AuditUpdateJob, job.Id, GetJobTypeString(job.Type));
            Audit.LogInfoDB(5, string.Format(Properties.Resources.AuditUpdateJob, job.Id, GetJobTypeString(job.Type)));
            AuditOperation.LogInfo("Database Operations : Edit job", job.Id + " - " + GetJobTypeString(job.Type));
        }

        /// <summary>
        /// Runs the new-job wizard. The job may be run at once, saved to the schedule, or both. If
        /// the user declines to run next to an already running process, the method returns before
        /// the schedule branch, so the job is not saved either.
        /// </summary>
        private void NewJob()
        {
            ImportExportJob job = new ImportExportJob();
            
            DNewJobWizard wizEditor = new DNewJobWizard();
            if (wizEditor.ShowDialog() == DialogResult.OK)
            {
                job = wizEditor.GetNewJob();
                if (wizEditor.RunJobNow)
                {
                    // Asks for confirmation when a process with this name is already running.
                    if (ProcessUtils.IsProcessRuning("esmdlibm"))
                    {
                        if (MsgBox.Show(Properties.Resources.QstRunMultipleJobs, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    JobRunner.RunImportExportJob(job, true, false);
                    Audit.LogInfo(Properties.Resources.AuditCreateAndRunJob, job.Id, GetJobTypeString(job.Type));
                    Audit.LogInfoDB(3, string.Format(Properties.Resources.AuditCreateAndRunJob, job.Id, GetJobTypeString(job.Type)));
                    AuditOperation.LogInfo("Database Operations: Create and Run ", job.Id + "-" + GetJobTypeString(job.Type));
                }
                // A job that is only run immediately is never added to the store, so only this
                // branch reloads the list.
                if (wizEditor.rbSchedule.Checked)
                {
                    try
                    {
                        // Places the new job after all others; with a current maximum priority of
                        // 4 it gets 5.
                        job.Priority = ImpExpSettingsMgr.GetMaxPriority() + 1;
                        ImpExpSettingsMgr.AddJob(job);
                        ImpExpSettingsMgr.CommitChanges();
                    }
                    catch (Exception ex)
                    {
                        GFILog.LogError("Failed to add the new job. Exception: " + ex.Message);
                        MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    LoadJobsList();
                    Audit.LogInfo(Properties.Resources.AuditCreateJob, job.Id, ImportExportJob.JobTypeNames[job.Type]);
                    Audit.LogInfoDB(4, string.Format(Properties.Resources.AuditCreateJob, job.Id, ImportExportJob.JobTypeNames[job.Type]));
                    AuditOperation.LogInfo("Database Operations: Create ", job.Id + "-" + ImportExportJob.JobTypeNames[job.Type]);
                }
            }
        }

        /// <summary>
        /// Edit, run and priority actions need exactly one selected row, while delete needs at
        /// least one. The context menu follows the count: 0 gives menuEmptyList, 1 gives menuJob, 2
        /// or more gives menuJobsMultiselection. AutoResize re-lays out the panel after the enabled
        /// states change.
        /// </summary>
        private void UpdateActions()
        {
            actEditJob.Enabled = (lvJobs.SelectedIndices.Count == 1);
            actDeleteJob.Enabled = (lvJobs.SelectedIndices.Count > 0);
            actRunJobNow.Enabled = (lvJobs.SelectedIndices.Count == 1);
            actIncreasePriority.Enabled = (lvJobs.SelectedIndices.Count == 1);
            actDecreasePriority.Enabled = (lvJobs.SelectedIndices.Count == 1);
            navActions.AutoResize();

            lvJobs.ContextMenuStrip = (lvJobs.SelectedIndices.Count == 0) ? menuEmptyList :
                ((lvJobs.SelectedIndices.Count == 1) ? menuJob : menuJobsMultiselection);
            if (lvJobs.SelectedIndices.Count == 1)
            {
                ImportExportJob job = jobsList[lvJobs.SelectedIndices[0]];
            }
        }

        /// <summary>
        /// Deletion needs confirmation and then the full rights mask. Walking from the last
        /// selected index down keeps the lower pending indices valid after each RemoveAt.
        /// </summary>
        private void DeleteJobs()
        {
            if ((lvJobs.SelectedIndices.Count > 0) && (MsgBox.Show(Properties.Resources.DeleteJobsQuestion,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                if (CanRemoveJobs())
                {
                    // IDs are collected as ", B, A". Trim(',') followed by Trim() gives "B, A";
                    // the third log uses semicolons instead.
                    string jobsIds = "";
                    for(int i = lvJobs.SelectedIndices.Count - 1; i >= 0; i--)
                    {
                        jobsIds += ", " + jobsList[lvJobs.SelectedIndices[i]].Id;
                        int idx = lvJobs.SelectedIndices[i];
                        ImpExpSettingsMgr.DeleteJob(jobsList[idx]);
                        jobsList.RemoveAt(idx);
                    }
                    // Renumbers the remaining jobs from 1 with no gaps; for example, priorities 1,
                    // 2, 4 left after a delete become 1, 2, 3. LoadJobsList then rebuilds the
                    // rows.
                    UpdatePriorities();
                    LoadJobsList();
                    UpdateActions();
                    Audit.LogInfo(Properties.Resources.AuditDeleteJobs, jobsIds.Trim(",".ToCharArray()).Trim());
                    Audit.LogInfoDB(4, string.Format(Properties.Resources.AuditDeleteJobs, jobsIds.Trim(",".ToCharArray()).Trim()));
                    AuditOperation.LogInfo("Database operations : Delete jobs ", jobsIds.Replace(",", ";"));
                }
            }
        }

        /// <summary>
        /// A smaller priority number counts as higher. An increase looks for the job with the
        /// closest strictly smaller priority, and a decrease for the closest strictly larger one;
        /// the two values are then swapped. For example, with priorities 1, 3, 6 and the 6
        /// selected, an increase swaps with 3. Jobs with equal priority are never chosen, and at
        /// either end nothing changes.
        /// </summary>
        private void ChangePriority(bool increase)
        {
            if (lvJobs.SelectedIndices.Count == 1)
            {
                this.UseWaitCursor = true;
                ImportExportJob job1 = jobsList[lvJobs.SelectedIndices[0]];
                ImportExportJob job2 = null;
                // Search for nearest job
                for (int i = 0; i < jobsList.Count; i++)
                {
                    ImportExportJob job = jobsList[i];
                    if (job1.Id != job.Id)
                    {
                        if ((increase && (job.Priority < job1.Priority)) || (!increase && (job.Priority > job1.Priority)))
                        {
                            if ((job2 == null) ||
                                Math.Abs(job1.Priority - job2.Priority) > Math.Abs(job1.Priority - job.Priority))
                            {
                                job2 = job;
                            }
                        }
                    }
                }
                if (job2 != null)
                {
                    // Change priorities
                    int p = job1.Priority;
                    job1.Priority = job2.Priority;
                    job2.Priority = p;
                    ImpExpSettingsMgr.UpdateJob(job2);
                    ImpExpSettingsMgr.UpdateJob(job1);
                    // When the list is sorted by priority, in either direction, the two swapped
                    // jobs trade rows, so job2's current row is where job1 lands after the
                    // re-sort; the selection moves there. Under other sort columns the order does
                    // not change.
                    int idx = jobsList.IndexOf(job2);
                    if ((idx != -1) && (sortColumn == 4))
                    {
                        lvJobs.SelectedIndices.Clear();
                        lvJobs.SelectedIndices.Add(idx);
                        lvJobs.EnsureVisible(idx);
                    }
                    jobsList.Sort(CompareJobs);
                    BuildJobListDescription();
                    this.lvJobs.Refresh();
                    // Logs the old priority p and the new one for the moved job only.
                    Audit.LogInfo(Properties.Resources.AuditChangeJobPriority, job1.Id, p, job1.Priority, GetJobTypeString(job1.Type));
                    Audit.LogInfoDB(5, string.Format(Properties.Resources.AuditChangeJobPriority, new Object[] {job1.Id, p, job1.Priority, GetJobTypeString(job1.Type)}));
                    AuditOperation.LogInfo("Database operations : ", job1.Id + ";" + p + ";" + job1.Priority + ";" + GetJobTypeString(job1.Type));
                }
            }
            // Sits outside the selection check, so the wait cursor is cleared on every path.
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Reloads jobs from the store, then renumbers a priority-ordered copy to 1..n and persists
        /// each job. That order ignores sortAscending and the sort column. Jobs that tie on
        /// priority get consecutive numbers, in no guaranteed order.
        /// </summary>
        private void UpdatePriorities()
        {
            if (jobsList != null)
            {
                jobsList.Clear();
            }
            jobsList = ImpExpSettingsMgr.GetJobs();
            jobsList.Sort(CompareJobs);
            List<ImportExportJob> jobsListByPriority = new List<ImportExportJob>(jobsList);
            jobsListByPriority.Sort(CompareJobsByPriority);
            for (int i = 0; i < jobsListByPriority.Count; i++) {
                jobsListByPriority[i].Priority = i + 1;
                ImpExpSettingsMgr.UpdateJob(jobsListByPriority[i]);
            }
            this.lvJobs.Refresh();
        }

        /// <summary>
        /// Modify rights are checked before the priority moves toward smaller numbers.
        /// </summary>
        private void IncreaseJobPriority()
        {
            if (CanModifyJobs())
            {
                ChangePriority(true);
            }
        }

        private void DecreaseJobPriority()
        {
            if (CanModifyJobs())
            {
                ChangePriority(false);
            }
        }

        /// <summary>
        /// Applies the same state to every selected job and persists each one. The rows are rebuilt
        /// without re-sorting, so under a status sort they keep their places until the next sort.
        /// The single-job menu toggle also ends up here.
        /// </summary>
        private void EnableJobs(bool enable)
        {
            if (CanModifyJobs())
            {
                string jobsIds = "";
                for (int i = 0; i < lvJobs.SelectedIndices.Count; i++)
                {
                    int idx = lvJobs.SelectedIndices[i];
                    jobsList[idx].Enabled = enable;
                    jobsIds += ", " + jobsList[idx].Id;
                    ImpExpSettingsMgr.UpdateJob(jobsList[idx]);
                }
                BuildJobListDescription();
                this.lvJobs.Refresh();
                Audit.LogInfo(Properties.Resources.AuditStateChangedJob, jobsIds.Trim(",".ToCharArray()).Trim());
                Audit.LogInfoDB(5, string.Format(Properties.Resources.AuditStateChangedJob, jobsIds.Trim(",".ToCharArray()).Trim()));
                AuditOperation.LogInfo("Database operations : Job state changed", jobsIds.Replace(",", ";"));
            }
        }

        /// <summary>
        /// The job is read before LoadJobs, because the reload replaces jobsList. Reloading
        /// afterwards refreshes the run status columns.
        /// </summary>
        private void RunJobNow()
        {
            if (CanModifyJobs())
            {
                if (lvJobs.SelectedIndices.Count == 1)
                {
                    if (ProcessUtils.IsProcessRuning("esmdlibm"))
                    {
                        if (MsgBox.Show(Properties.Resources.QstRunMultipleJobs, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    ImportExportJob job = jobsList[lvJobs.SelectedIndices[0]];
                    JobRunner.RunImportExportJob(job, true, false);
                    LoadJobs();
                    Audit.LogInfo(Properties.Resources.AuditRunJob, job.Id, GetJobTypeString(job.Type));
                    Audit.LogInfoDB(5, string.Format(Properties.Resources.AuditRunJob, job.Id, GetJobTypeString(job.Type)));
                    AuditOperation.LogInfo("Database Operations : Run job", job.Id + " - " + GetJobTypeString(job.Type));
                }
            }
        }

        /// <summary>
        /// Extended rights need a license that is valid, not expired and includes the connector.
        /// </summary>
        private void UpdateRights()
        {
            Licensing lic = new Licensing();
            LicenseValidator validator = new LicenseValidator(lic.LicenseKey);
            this.hasExRights = (validator.IsValid && !validator.IsExpired) && validator.HasConnector;
            this.lvJobs.Refresh();
            pageHeader.Title = Properties.Resources.Title;
        }

        /// <summary>
        /// A topic id that parses as an int opens by TopicId; for example "120" takes that branch.
        /// Any other text is passed as the help keyword. A null id converts to 0 without throwing
        /// and also takes the TopicId branch.
        /// </summary>
        void LaunchHelp(string topicId)
        {
            bool topicIdIsValid = true;
            try
            {
                Convert.ToInt32(topicId);
            }
            catch
            {
                topicIdIsValid = false;
            }
            if (topicIdIsValid)
            {
                Help.ShowHelp(this, helpFile, HelpNavigator.TopicId, topicId);
            }
            else
            {
                Help.ShowHelp(this, helpFile, topicId);
            }
        }

        /// <summary>
        /// The ID column shows the hash code of Id in hex, not Id itself. A hash of 255 shows "FF",
        /// and negative hashes show eight digits, so -1 shows "FFFFFFFF".
        /// </summary>
        private static string FormatJobId(ImportExportJob job)
        {
            return job.Id.GetHashCode().ToString("X");
        }

        /// <summary>
        /// Builds a fixed English text for each job type; unlisted types give an empty description.
        /// </summary>
        private static string BuildJobDescription(ImportExportJob job)
        {
            switch (job.Type)
            {
                case ImportExportJob.JobType.ExportToFolder:
                    return String.Format("Export to file in {0}", job.Path);

                case ImportExportJob.JobType.ExportToSQL:
                    return String.Format("Export to database {0} on server {1}", job.SqlDatabaseName, job.SqlServerName);

                case ImportExportJob.JobType.CommitDeletion:
                    return string.Format("Delete events from {0}", job.Path);

                case ImportExportJob.JobType.CopyData:
                    return String.Format("Copy data from {0} to {1}", job.Path, job.DestinationPath);
                
                case ImportExportJob.JobType.ImportFromLegacyFS:
                    return String.Format("Import from legacy file storage {0}", job.Path);

                case ImportExportJob.JobType.ImportFromFolder:
                    return String.Format("Import files from folder {0}", job.Path);

                case ImportExportJob.JobType.ImportFromFolderPlus:
                    return String.Format("Import legacy files from folder {0}", job.Path);

                case ImportExportJob.JobType.ImportFromSQL:
                    return String.Format("Import from SQL database {0} on server {1}", job.SqlDatabaseName, job.SqlServerName);

                default:
                    return "";
            }
        }

        /// <summary>
        /// A positive TimeAmount uses the first letter of Period, ignoring case: "o" selects the
        /// older-than text and "l" the in-the-last text. Both are filled with the amount and
        /// Occurrence; for example 30 with Period "Older" gives DateRangeOlderThan with "30". Any
        /// other Period, or an empty one, gives an empty cell. A TimeAmount of 0 or less shows the
        /// export-all text.
        /// </summary>
        private static string BuildDateRangeFilter(ImportExportJob job)
        {
            string dateRangeFilter = string.Empty;
            if (job.TimeAmount > 0)
            {
                if (!string.IsNullOrEmpty(job.Period))
                {
                    if (job.Period.Substring(0, 1).ToLowerInvariant() == "o")
                    {
                        dateRangeFilter = string.Format(Properties.Resources.DateRangeOlderThan, job.TimeAmount.ToString(), job.Occurrence);
                    }
                    else if (job.Period.Substring(0, 1).ToLowerInvariant() == "l")
                    {
                        dateRangeFilter = string.Format(Properties.Resources.DateRangeInTheLast, job.TimeAmount.ToString(), job.Occurrence);
                    }
                }
            }
            else 
            {
                dateRangeFilter = Properties.Resources.ExportAllDateRange;
            }
            return dateRangeFilter;
        }

        /// <summary>
        /// Any failure while reading the main connection, including a null connection, yields an
        /// empty name.
        /// </summary>
        internal static string MainDatabaseName
        {
            get
            {
                string dbName = "";
                try
                {
                    DbConnInfo srv = DbConnsMgr.MainDatabaseConnection;
                    dbName = srv.DbName;
                }
                catch
                {
                }
                return dbName;
            }
        }

        /// <summary>
        /// Like MainDatabaseName, but for the backup connection.
        /// </summary>
        internal static string BackupDatabaseName
        {
            get
            {
                string dbName = "";
                try
                {
                    DbConnInfo srv = DbConnsMgr.BackupDatabaseConnection;
                    dbName = srv.DbName;
                }
                catch
                {
                }
                return dbName;
            }
        }

        /// <summary>
        /// Enabled jobs map to images 0 to 3, and the disabled variant of each sits four places
        /// later in imageList; for example, a disabled ExportToFolder job gives 1 + 4 = 5.
        /// </summary>
        private int GetJobImageIndex(ImportExportJob job)
        {
            switch (job.Type)
            {
                case ImportExportJob.JobType.CommitDeletion:
                    return (job.Enabled) ? 3 : 7;

                case ImportExportJob.JobType.CopyData:
                case ImportExportJob.JobType.ExportToSQL:
                    return (job.Enabled) ? 0 : 4;

                case ImportExportJob.JobType.ExportToFolder:
                    return (job.Enabled) ? 1 : 5;

                case ImportExportJob.JobType.ImportFromFolder:
                case ImportExportJob.JobType.ImportFromSQL:
                case ImportExportJob.JobType.ImportFromFolderPlus:
                case ImportExportJob.JobType.ImportFromLegacyFS:
                    return (job.Enabled) ? 2 : 6;

                default:
                    return -1;
            }
        }

        private static string BuildFilter(ImportExportJob job)
        {
            return job.Filter.GetDisplayValue();
        }

        /// <summary>
        /// Shows "N/A" when no status is stored, otherwise the last run time in the long date
        /// format. Each call loads the stored status again.
        /// </summary>
        private string BuildLastRunJob(ImportExportJob job)
        {
            string dtLastRun = "N/A";
            if (MaintenanceSettingsMgr.HasStatus(job.Id))
            {
                dtLastRun = MaintenanceSettingsMgr.LoadJobStatus(job.Id).LastRun.ToString(selmcrmi.FormatUtils.DateFormatLong);
            }
            return dtLastRun;
        }

        /// <summary>
        /// If the job has run, the result is running, success, error with its message, or plain
        /// error, checked in that order. A status that is marked running but not running now
        /// overrides all of these with the stopped text. A job with a stored status that matches
        /// none of these stays "N/A".
        /// </summary>
        private string BuildLastStatusJob(ImportExportJob job)
        {
            string dtLastStatus = "N/A";
            if (MaintenanceSettingsMgr.HasStatus(job.Id))
            {
                JobStatus status = MaintenanceSettingsMgr.LoadJobStatus(job.Id);
                if (status.WasRuned)
                {
                    if (status.IsRuningNow)
                    {
                        dtLastStatus = Properties.Resources.JobRunning;
                    }
                    else if (status.LastRunSucceded)
                    {
                        dtLastStatus = Properties.Resources.LastStatusSuccess;
                    }
                    else if (!string.IsNullOrEmpty(status.ErrorMessage))
                    {
                        dtLastStatus = Properties.Resources.LastStatusError + ": " + status.ErrorMessage;
                    }
                    else
                    {
                        dtLastStatus = Properties.Resources.LastStatusError;
                    }
                }
                if (status.IsRuning && !status.IsRuningNow)
                {
                    dtLastStatus = Properties.Resources.LastStatusStopped;
                }
            }
            return dtLastStatus;
        }

        /// <summary>
        /// Columns 0 to 3, 6 and 7 compare the displayed text, so last-run dates order by their
        /// formatted string, not by their DateTime value. Column 4 orders by priority, and column 5
        /// puts enabled jobs first. Any other column compares as equal.
        /// </summary>
        private int CompareJobs(ImportExportJob x, ImportExportJob y)
        {
            int res = 0;
            switch (sortColumn)
            {
                case 0:
                    string idX = FormatJobId(x);
                    string idY = FormatJobId(y);
                    res = string.Compare(idX, idY);
                    break;
                case 1:
                    string descriptionX = BuildJobDescription(x);
                    string descriptionY = BuildJobDescription(y);
                    res = string.Compare(descriptionX, descriptionY);
                    break;
                case 2:
                    res = string.Compare(BuildDateRangeFilter(x), BuildDateRangeFilter(y));
                    break;
                case 3:
                    string filterX = BuildFilter(x);
                    string filterY = BuildFilter(y);
                    res = string.Compare(filterX, filterY);
                    break;
                case 4:
                    // In CompareJobs, sort column 4 compares by Priority, and 4 is the default set
                    // in the constructor.
                    if (x.Priority == y.Priority)
                    {
                        res = 0;
                    }
                    else if (x.Priority > y.Priority)
                    {
                        res = 1;
                    }
                    else
                    {
                        res = -1;
                    }
                    break;
                case 5:
                    if (x.Enabled == y.Enabled)
                    {
                        res = 0;
                    }
                    else if (x.Enabled)
                    {
                        res = -1;
                    }
                    else
                    {
                        res = 1;
                    }
                    break;
                case 6:
                    res = CompareJobsByLastRun(x, y);
                    break;
                case 7:
                    res = CompareJobsByLastStatus(x, y);
                    break;
                default:
                    break;
            }
            // Descending order flips the sign: priorities 2 and 5 give -1, which becomes 1, so the
            // 5 sorts first.
            if (!sortAscending)
            {
                return (res * -1);
            }
            return res;
        }

        /// <summary>
        /// Always ascending by priority, whatever the sort state; used only to renumber priorities.
        /// </summary>
        private int CompareJobsByPriority(ImportExportJob x, ImportExportJob y)
        {
            int res = 0;
            if (x.Priority == y.Priority)
            {
                res = 0;
            }
            else if (x.Priority > y.Priority)
            {
                res = 1;
            }
            else
            {
                res = -1;
            }
            return res;
        }

        /// <summary>
        /// Compares the displayed status text, including "N/A" and the error message.
        /// </summary>
        private int CompareJobsByLastStatus(ImportExportJob x, ImportExportJob y)
        {
            string strX = BuildLastStatusJob(x);
            string strY = BuildLastStatusJob(y);
            return strX.CompareTo(strY);
        }

        /// <summary>
        /// Compares the formatted last-run text, not the dates themselves.
        /// </summary>
        private int CompareJobsByLastRun(ImportExportJob x, ImportExportJob y)
        {
            string strX = BuildLastRunJob(x);
            string strY = BuildLastRunJob(y);
            return strX.CompareTo(strY);
        }

        /// <summary>
        /// Clears every header image, then marks the sorted column with image 8 for ascending or 9
        /// for descending.
        /// </summary>
        private void SetSortColumn()
        {
            ListViewUtils.ClearHeaderImages(this.lvJobs);
            ListViewUtils.SetHeaderImage(this.lvJobs.Columns[sortColumn], 
                (sortAscending) ? 8 : 9);
            this.lvJobs.Refresh();
        }

        /// <summary>
        /// Removing needs all three low bits of the policy set (mask 7). A policy of 3 passes
        /// CanModifyJobs but fails here; a failed check shows a message and returns false.
        /// </summary>
        private bool CanRemoveJobs()
        {
            if (((int)userRights.GetRightPolicy("Options.DatabaseOperations") & 7) != 7)
            {
                MsgBox.Show(Properties.Resources.NotEnoughRights, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both low bits must be set; a policy of 3 or 7 passes, while 1, 2 or 4 fails and gets a
        /// message.
        /// </summary>
        private bool CanModifyJobs()
        {
            if (((int)userRights.GetRightPolicy("Options.DatabaseOperations") & 3) != 3)
            {
                MsgBox.Show(Properties.Resources.NotEnoughRights, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same test as CanModifyJobs.
        /// </summary>
        private bool CanCreateJobs()
        {
            if (((int)userRights.GetRightPolicy("Options.DatabaseOperations") & 3) != 3)
            {
                MsgBox.Show(Properties.Resources.NotEnoughRights, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private string GetJobTypeString(ImportExportJob.JobType type)
        {
            return ImportExportJob.JobTypeNames[type];
        }

        #region Events

        // Handler for actGeneralProperties.LinkClicked event
        private void actGeneralProperties_LinkClicked(
            System.Object sender, 
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the general properties on their first page rather than the schedule page.
            OpenGeneralProperties(false);
        }

        // Handler for actCreateJob.LinkClicked event
        private void actCreateJob_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Job creation is gated by CanCreateJobs, as the context menu item is.
            if (CanCreateJobs())
            {
                NewJob();
            }
        }

        // Handler for actEditJob.LinkClicked event
        private void actEditJob_LinkClicked(
            System.Object sender, 
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OpenJobProperties();
        }

        /// <summary>
        /// An empty item is assigned first, so a request for a row beyond jobDescriptions still
        /// gets an item; the error is logged.
        /// </summary>
        private void lvJobs_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem();
            try
            {
                e.Item = this.jobDescriptions[e.ItemIndex];
            }
            catch (Exception x)
            {
                GFILog.LogError(x.Message);
            }
        }

        private void lvJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selection events refresh the actions, so either path updates the links and the
            // context menu.
            UpdateActions();
        }

        private void lvJobs_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            UpdateActions();
        }

        private void lvJobs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenJobProperties();
        }

        private void mnuJobProperties_Click(object sender, EventArgs e)
        {
            OpenJobProperties();
        }

        private void mnuJobDelete_Click(object sender, EventArgs e)
        {
            DeleteJobs();
        }

        private void mnuIncreasePriority_Click(object sender, EventArgs e)
        {
            IncreaseJobPriority();
        }

        private void mnuDecresePriority_Click(object sender, EventArgs e)
        {
            DecreaseJobPriority();
        }

        private void mnuCreateNewJob_Click(object sender, EventArgs e)
        {
            if (CanCreateJobs())
            {
                NewJob();
            }
        }

        private void mnuGeneralProperties_Click(object sender, EventArgs e)
        {
            OpenGeneralProperties(false);
        }

        private void actEditSchedule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenGeneralProperties(true);
        }
        
        private void actDeleteJob_Click(object sender, EventArgs e)
        {
            DeleteJobs();
        }

        /// <summary>
        /// Delete removes the selection, Ctrl+Up and Ctrl+Down change priority, and Enter opens
        /// properties. Handled keeps the list from also acting on these keys.
        /// </summary>
        private void lvJobs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteJobs();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Up) && e.Control)
            {
                IncreaseJobPriority();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Down) && e.Control)
            {
                DecreaseJobPriority();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                OpenJobProperties();
                e.Handled = true;
            }
        }
        
        private void menuJob_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // UpdateActions attaches menuJob only when exactly one row is selected, so index 0 is
            // that row. The menu item offers the opposite of the job's current state.
            ImportExportJob job = jobsList[lvJobs.SelectedIndices[0]];
            mnuJobEnable.Text = job.Enabled ? Properties.Resources.Disable : Properties.Resources.Enable;
            mnuJobEnable.Image = (job.Enabled) ? Properties.Resources.disable_icon : Properties.Resources.enable_icon;
        }

        private void enableAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Failures while enabling several jobs are logged and not shown to the user.
            try
            {
                EnableJobs(true);
            }
            catch (Exception x)
            {
                GFILog.LogException(x);
            }
        }

        private void disableAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Failures while disabling several jobs are logged the same way.
            try
            {
                EnableJobs(false);
            }
            catch (Exception x)
            {
                GFILog.LogException(x);
            }
        }
        private void runJobNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                RunJobNow();

                // Rebuilds the rows again after RunJobNow, re-reading each job's stored status.
                BuildJobListDescription();
                this.lvJobs.Refresh();
            }
            catch (Exception x)
            {
                GFILog.LogException(x);
            }
        }

        private void mnuJobEnable_Click(object sender, EventArgs e)
        {
            // Toggles the single selected job; EnableJobs still checks the rights.
            EnableJobs(!jobsList[lvJobs.SelectedIndices[0]].Enabled);
        }

        // Handler for actIncreasePriority.LinkClicked event
        private void actIncreasePriority_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            IncreaseJobPriority();
        }

        // Handler for actDecreasePriority.LinkClicked event
        private void actDecreasePriority_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DecreaseJobPriority();
        }
        
        /// <summary>
        /// Clicking the sorted column flips the direction, and clicking a new column starts
        /// ascending. The list is then re-sorted and rebuilt, and SetSortColumn moves the header
        /// arrow and refreshes.
        /// </summary>
        private void lvJobs_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (sortColumn == e.Column)
            {
                sortAscending = !sortAscending;
            }
            else
            {
                sortColumn = e.Column;
                sortAscending = true;
            }
            jobsList.Sort(CompareJobs);
            BuildJobListDescription();
            SetSortColumn();
           
        }

        private void actRunJobNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RunJobNow();

            // Rows are rebuilt here as well, so the link and the menu item show the same status.
            BuildJobListDescription();
            this.lvJobs.Refresh();
        }

        private void actLinkQuickGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            quickGuide1.Visible = true;
            quickGuide1.BringToFront();
            AuditOperation.LogInfo("Database Operations: Quick Guide clicked");
        }

        private void quickGuide1_closeControl(object sender, EventArgs e)
        {
            // Closing the guide clears the selection and hides the panel behind the page.
            lvJobs.SelectedIndices.Clear();
            quickGuide1.Visible = false;
            quickGuide1.SendToBack();

        }

        private void headerPanelBorder_ShowHelpClick(object sender, EventArgs e)
        {
            try
            {
                // Reloads the help topics if they have not been loaded. Any failure to show help
                // is swallowed without a message.
                if (helpTopicGeneral == null)
                {
                    LoadHelpTopics();
                }
                LaunchHelp(helpTopicGeneral);
            }
            catch
            {
            }
        }
        
        private void headerPanelBorder_ShowQLConsoleClick(object sender, EventArgs e)
        {
            // Sends a select request to the "idComputers" page with the argument "initWizard"; the
            // quick launch link sends the same request.
            Framework.SendRequest(this.ID, "idComputers", "select", false, new object[] { "initWizard" });
        }

        // Handler for actionQucikLaunch.LinkClicked event
        // Launch QS from button link
        private void actionQucikLaunch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Framework.SendRequest(ID, "idComputers", "select", false, new object[] { "initWizard" });
        }

        // Handler for actionLinkHelp.LinkClicked event
        private void actionLinkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help link shares the header button's handler, including its lazy topic loading.
            this.headerPanelBorder_ShowHelpClick(sender, new EventArgs());
        }

        private void actionLinkFaq_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // faqLink stays null when the topics file cannot be read even on reload. Nothing is
            // opened then.
            if (faqLink == null)
            {
                LoadHelpTopics();
            }
            // The FAQ value is passed straight to Process.Start, which opens it with its
            // associated handler.
            if (faqLink != null)
                System.Diagnostics.Process.Start(faqLink);
        }

        private void actCreateJobDecrypt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Starts ProcessOutputViewer.exe from this assembly's folder with a title and with
        /// DbMaintainance.exe as the process to run. The database, password, task and progress
        /// switch are encoded through Params.EncodeParam into a single /argumentsEncoded: switch.
        /// The password comes from the work argument.
        /// </summary>
        private void bwDecrypt_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Process myProcess = new Process();
            string executablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            myProcess.StartInfo.FileName = executablePath + "\\ProcessOutputViewer.exe";

            string password = e.Argument.ToString();
            string args = "";
            string title = (decyptJob) ? "Decrypt database job..." : "Re-encrrypt database job ...";
            args += "/title:" + "\"" + title + "\"" + " /process:" + "\"" + executablePath + "\\DbMaintainance.exe " + "\"";
            string argsToEncode = "";
            argsToEncode += "/database:" + databasename;
            argsToEncode += " /password:" + password;
            if (decyptJob)
            {
                argsToEncode += " /task:decrypt";
            }
            else
            {
                argsToEncode += " /task:encrypt";
            }
            argsToEncode += " /DisplayProgress";
            string [] argsEncoded = new string[4];
            Params parameters = new Params(argsEncoded);
            args += " /argumentsEncoded:" + parameters.EncodeParam(argsToEncode);
            myProcess.StartInfo.Arguments = args;
            myProcess.Start();

            // Returns only after the launched process has exited, and then disposes it.
            do
            {
            } while (!myProcess.HasExited);
            myProcess.Dispose();
        }

        /// <summary>
        /// Every 500 ms, compares the stored modification time with the last one seen. A newer time
        /// triggers a reload and sets the counter to 5, which is spent at once, giving two reloads
        /// on that tick and one on each of the next four ticks: six reloads over about two seconds.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            DateTime lastModTime = MaintenanceSettingsMgr.GetLastModTime();
            if (m_lastModTime < lastModTime)
            {
                m_lastModTime = lastModTime;
                this.m_refreshCount = 5;
                this.LoadJobs();
            }
            if (m_refreshCount > 0)
            {
                this.m_refreshCount--;
                this.LoadJobs();
            }
        }
        #endregion Events
    }
}
