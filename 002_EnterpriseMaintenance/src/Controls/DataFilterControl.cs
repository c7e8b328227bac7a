/*
 * A user control that lets a job choose which log types it processes and edit a filter for each of
 * them. The designer fills a list view with six rows, and the constructor tags each row with its
 * LogType, so the row order and the tags must match. Checked rows feed LogTypes, while the filters
 * live in a dictionary keyed by LogType that JobFilters either builds lazily with defaults or
 * fills with clones of a caller's filters. Clicking a row's link opens the editor dialog for that
 * type, writes the result back into the stored dictionary, and raises DataChanged, which also
 * fires whenever a row is checked or unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using selmcrmi.ImportExportSettings;
using selmcrmi.DbStructure;
using selmcrmi.FiltersSettings;
using EnterpriseMaintenance.Properties;
using EventBrowserUtils;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    public partial class DataFilterControl : UserControl
    {
        #region Variables and properties

        /// <summary>
        /// Stays null until the JobFilters getter fills it with defaults or the setter fills it
        /// with clones; both JobFilters accessors and the Edit methods operate on this same
        /// instance.
        /// </summary>
        Dictionary<LogType, JobFilter> jobFilters;

        public List<LogType> LogTypes
        {
            get
            {
                // Walks the rows in list order and collects the LogType tag of each checked one,
                // so an empty list means nothing is checked.
                List<LogType> ret = new List<LogType>();
                for (int i = 0; i < linkLabelListView.Items.Count; i++)
                {
                    if (linkLabelListView.Items[i].Checked)
                        ret.Add((LogType)linkLabelListView.Items[i].Tag);
                }
                return ret;
            }
            set
            {
                for (int i = 0; i < linkLabelListView.Items.Count; i++)
                {
                    // Each row's checked state is recomputed, so any type missing from value gets
                    // unchecked; value must not be null, since Contains is called on it for every
                    // row.
                    linkLabelListView.Items[i].Checked = value.Contains((LogType)linkLabelListView.Items[i].Tag);
                }
            }
        }

        public Dictionary<LogType, JobFilter> JobFilters
        {
            get
            {
                // Returns null in the designer so design-time rendering never calls
                // DbStructureInfo.
                if (this.DesignMode) return null; 


                if (jobFilters == null)
                    UpdateJobFilters();

                // Filters supplied through the setter may lack an SnmpTrap entry, so one is added
                // here; every other missing type stays absent.
                if (!jobFilters.ContainsKey(LogType.SnmpTrap))
                    AddSnmpTrapsJobFilter();

                // Hands out the live dictionary rather than a copy, which is why the Edit methods
                // can change filters in place through this property.
                return jobFilters;
            }
            set
            {
                // A null assignment is ignored and keeps whatever filters were already stored.
                if (value == null) return;

                // Only the six known log types are copied, each through CloneJobFilter; any other
                // keys in value are dropped.
                jobFilters = new Dictionary<LogType, JobFilter>();
                if (value.ContainsKey(LogType.WindowsEvents))
                    jobFilters.Add(LogType.WindowsEvents, CloneJobFilter(value[LogType.WindowsEvents]));
                if (value.ContainsKey(LogType.SQLServer))
                    jobFilters.Add(LogType.SQLServer, CloneJobFilter(value[LogType.SQLServer]));
                if (value.ContainsKey(LogType.W3CEx))
                    jobFilters.Add(LogType.W3CEx, CloneJobFilter(value[LogType.W3CEx]));
                if (value.ContainsKey(LogType.Syslog))
                    jobFilters.Add(LogType.Syslog, CloneJobFilter(value[LogType.Syslog]));
                if (value.ContainsKey(LogType.SnmpTrap))                
                    jobFilters.Add(LogType.SnmpTrap, CloneJobFilter(value[LogType.SnmpTrap]));
                if (value.ContainsKey(LogType.OracleAudit))
                    jobFilters.Add(LogType.OracleAudit, CloneJobFilter(value[LogType.OracleAudit]));
                UpdateDialog();
            }
        }
        public event EventHandler DataChanged;
        #endregion

        #region Event handlers
        public DataFilterControl()
        {
            InitializeComponent();

            linkLabelListView.Items[0].Tag = LogType.WindowsEvents;
            linkLabelListView.Items[1].Tag = LogType.W3CEx;
            linkLabelListView.Items[2].Tag = LogType.Syslog;
            linkLabelListView.Items[3].Tag = LogType.SnmpTrap;
            linkLabelListView.Items[4].Tag = LogType.SQLServer;
            linkLabelListView.Items[5].Tag = LogType.OracleAudit;
        }

        private void DataFilterControl_Load(object sender, EventArgs e)
        {
            UpdateDialog();
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Only Filter goes through FiltersUtils.CloneFilter; Logs and Tag are assigned as they
        /// are.
        /// </summary>
        JobFilter CloneJobFilter(JobFilter jobFilter)
        {
            JobFilter ret = new JobFilter();
            ret.Logs = jobFilter.Logs;
            ret.Tag = jobFilter.Tag;
            ret.Filter = FiltersUtils.CloneFilter(jobFilter.Filter);
            return ret;
        }

        void UpdateDialog()
        {
        }

        void OnChange()
        {
            // Sends null as the EventArgs, so DataChanged handlers must not read e.
            if (DataChanged != null)
                DataChanged(this, null);
        }

        JobFilter BuildDefaultWindowsJobFilter()
        {
            JobFilter ret = new JobFilter();
            // The Windows default includes every log table id returned for the type, unlike the
            // other defaults, which take only the first one.
            List<LogTableInfo> logs = DbStructureInfo.GetLogTablesInfo(LogType.WindowsEvents);
            foreach (LogTableInfo log in logs)
            {
                ret.Logs.Add(log.Id);
            }
            return ret;
        }

        JobFilter BuildDefaultW3CJobFilter()
        {
            List<LogTableInfo> logs = DbStructureInfo.GetLogTablesInfo(LogType.W3CEx);
            JobFilter ret = new JobFilter();
            // Takes only the first W3C table, so GetLogTablesInfo must return at least one entry,
            // or indexing logs[0] throws ArgumentOutOfRangeException; the Syslog, SQL Server, SNMP
            // and Oracle builders below have the same requirement.
            ret.Logs.Add(logs[0].Id);
            return ret;
        }

        JobFilter BuildDefaultSyslogJobFilter()
        {
            List<LogTableInfo> logs = DbStructureInfo.GetLogTablesInfo(LogType.Syslog);
            JobFilter ret = new JobFilter();
            ret.Logs.Add(logs[0].Id);
            return ret;
        }

        JobFilter BuildDefaultSQLServerJobFilter()
        {
            List<LogTableInfo> logs = DbStructureInfo.GetLogTablesInfo(LogType.SQLServer);
            JobFilter ret = new JobFilter();
            ret.Logs.Add(logs[0].Id);
            return ret;
        }

        JobFilter BuildDefaultSNMPTrapsJobFilter()
        {
            List<LogTableInfo> logs = DbStructureInfo.GetLogTablesInfo(LogType.SnmpTrap);
            JobFilter ret = new JobFilter();
            ret.Logs.Add(logs[0].Id);
            return ret;
        }

        JobFilter BuildDefaultOracleAuditJobFilter()
        {
            List<LogTableInfo> logs = DbStructureInfo.GetLogTablesInfo(LogType.OracleAudit);
            JobFilter ret = new JobFilter();
            ret.Logs.Add(logs[0].Id);
            return ret;
        }
        void UpdateJobFilters()
        {
            // Discards any existing filters and rebuilds one default entry per log type.
            jobFilters = new Dictionary<LogType, JobFilter>();
            jobFilters.Add(LogType.WindowsEvents, BuildDefaultWindowsJobFilter());
            jobFilters.Add(LogType.SQLServer, BuildDefaultSQLServerJobFilter());
            jobFilters.Add(LogType.W3CEx, BuildDefaultW3CJobFilter());
            jobFilters.Add(LogType.Syslog, BuildDefaultSyslogJobFilter());
            jobFilters.Add(LogType.SnmpTrap, BuildDefaultSNMPTrapsJobFilter());
            jobFilters.Add(LogType.OracleAudit, BuildDefaultOracleAuditJobFilter());
            UpdateDialog();
        }

        void AddSnmpTrapsJobFilter()
        {
            // The guard keeps Dictionary.Add from throwing on a duplicate key when this is reached
            // by another path.
            if (!jobFilters.ContainsKey(LogType.SnmpTrap))
            {
                jobFilters.Add(LogType.SnmpTrap, BuildDefaultSNMPTrapsJobFilter());
                UpdateDialog();
            }
        }

        #endregion

        #region Public Methods
        public bool ValidateData()
        {
            // Starts out true and becomes false when a checked row is found, so true here means no
            // log type is selected.
            bool selected = true;
            for (int i = 0; i < linkLabelListView.Items.Count; i++)
            {
                if (linkLabelListView.Items[i].Checked)
                {
                    selected = false;
                    break;
                }
            }
            if (selected)
            {
                MsgBox.Show(Resources.NoLogSelected, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((Control)linkLabelListView).Focus();
                return false;
            }

            return true;
        }
        #endregion

        private void CheckChange()
        {
            UpdateDialog();
            OnChange();
        }

        private void EditWindowsFilter()
        {
            DWindowsFilterProperties dlg = new DWindowsFilterProperties();
            // The dialog receives the stored filter, or null if there is no WindowsEvents entry.
            dlg.JobFilter = this.JobFilters.ContainsKey(LogType.WindowsEvents) ? this.JobFilters[LogType.WindowsEvents] : null;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The indexer adds the entry or replaces the old one with the dialog's filter, and
                // only when the user confirms with OK.
                this.JobFilters[LogType.WindowsEvents] = dlg.JobFilter;
                OnChange();
            }
        }

        private void EditW3CFilter()
        {
            DAdvancedFilterProperties dlg = new DAdvancedFilterProperties(LogType.W3CEx);
            // The W3C dialog works on a List of FilterLine, so the stored collection is converted
            // to a list first and converted back into a new collection on OK; the W3CEx entry and
            // its Filter must be present, since the filter is indexed directly.
            dlg.FilterLines = GetFilterLines(this.JobFilters[LogType.W3CEx].Filter.Lines);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.JobFilters[LogType.W3CEx].Filter.Lines = GetFilterLines(dlg.FilterLines);
                OnChange();
            }
        }

        private void EditSyslogFilter()
        {
            DSyslogFilterProperties dlg = new DSyslogFilterProperties();
            dlg.JobFilter = this.JobFilters.ContainsKey(LogType.Syslog) ? this.JobFilters[LogType.Syslog] : null;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.JobFilters[LogType.Syslog] = dlg.JobFilter;
                OnChange();
            }
        }

        private void EditSQLServerFilter()
        {
            DAdvancedFilterProperties dlg = new DAdvancedFilterProperties(LogType.SQLServer);
            // The dialog receives the stored collection object itself, not a converted copy, and
            // on OK the collection it returns becomes the stored one.
            dlg.FilterLineCollection = this.JobFilters[LogType.SQLServer].Filter.Lines;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.JobFilters[LogType.SQLServer].Filter.Lines = dlg.FilterLineCollection;
                OnChange();
            }
        }

        private void EditSNMPTrapsFilter()
        {
            DAdvancedFilterProperties dlg = new DAdvancedFilterProperties(LogType.SnmpTrap);
            // Same pattern as the SQL Server editor; the SnmpTrap entry is always present because
            // the JobFilters getter adds it.
            dlg.FilterLineCollection = this.JobFilters[LogType.SnmpTrap].Filter.Lines;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.JobFilters[LogType.SnmpTrap].Filter.Lines = dlg.FilterLineCollection;
                OnChange();
            }
        }

        private void EditOracleAuditFilter()
        {
            DAdvancedFilterProperties dlg = new DAdvancedFilterProperties(LogType.OracleAudit);
            // Requires an OracleAudit entry, which exists after defaults are built but may be
            // missing if the setter was given filters without one.
            dlg.FilterLineCollection = this.JobFilters[LogType.OracleAudit].Filter.Lines;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.JobFilters[LogType.OracleAudit].Filter.Lines = dlg.FilterLineCollection;
                OnChange();
            }
        }


        /// <summary>
        /// A null collection yields an empty list; items are read through collection.Lines for
        /// indexes 0 to Count - 1.
        /// </summary>
        private List<FilterLine> GetFilterLines(FilterLineCollection collection)
        {
            List<FilterLine> list = new List<FilterLine>();
            if (collection != null)
                for (int i = 0; i < collection.Count; i++)
                {
                    list.Add(collection.Lines[i]);
                }
            return list;
        }

        /// <summary>
        /// A null list yields an empty collection, so the result is never null.
        /// </summary>
        private FilterLineCollection GetFilterLines(List<FilterLine> list)
        {
            FilterLineCollection collection = new FilterLineCollection();
            if (list != null)
                for (int i = 0; i < list.Count; i++)
                {
                    collection.Add(list[i]);
                }
            return collection;
        }

        private void linkLableListView_LinkLabelClick(object sender, EventArgs e)
        {
            // The sender is the clicked ListViewItem, not the list view, and its Tag was set in
            // the constructor; a tag with no matching case opens no dialog.
            LogType log = (LogType)((ListViewItem)sender).Tag;
            switch (log)
            {
                case LogType.WindowsEvents:
                    EditWindowsFilter();
                    break;
                case LogType.W3CEx:
                    EditW3CFilter();
                    break;
                case LogType.Syslog:
                    EditSyslogFilter();
                    break;
                case LogType.SnmpTrap:
                    EditSNMPTrapsFilter();
                    break;
                case LogType.SQLServer:
                    EditSQLServerFilter();
                    break;
                case LogType.OracleAudit:
                    EditOracleAuditFilter();
                    break;
            }
        }

        private void linkLableListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Any check or uncheck raises DataChanged; LogTypes reads the check state fresh each
            // time, so no selection is cached here.
            CheckChange();
        }

        private void linkLableListView_Resize(object sender, EventArgs e)
        {
            // Gives the name column three quarters of the width, for example 351 * 0.75 = 263.25,
            // truncated to 263; the link column keeps its designer width of 63.
            linkLabelListView.Columns[0].Width = (int)(linkLabelListView.Width * 0.75);
        }

        
    }
}
