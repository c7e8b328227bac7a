/*
 * Edits a syslog job filter on a property page: message, process and computer text, a severity
 * choice, a facility choice and a list of extended filter lines. On load, the condition stored
 * serialized in the filter's Tag is read back into the controls, or the controls are reset to
 * empty defaults. On save, the controls are read into a new SyslogCondition. That condition is
 * serialized into Tag and also turned by a SyslogEventsParser into the filter's Filter value. The
 * extendedFilters field carries the extended lines between load, the advanced-conditions dialog
 * and save, and any edit marks the page dirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CommonUtils.PropertyPage;

using ScanningProfiles;
using selmcrmi.FiltersSettings;
using selmcrmi.ImportExportSettings;
using selmcrmi.SyslogInfo;

using EnterpriseMaintenance.Properties;
using selmcrmi.DbStructure;

namespace EnterpriseMaintenance
{
    public class DSyslogFilterProperties : PropertyPageBase
    {
        #region Constructors and Destructors

        public DSyslogFilterProperties()
        {
            InitializeComponent();
        }

        #endregion Constructors and Destructors

        #region Public Properties

        /// <summary>
        /// Backed by the base class DataObject. Reading it while DataObject is null creates a new
        /// JobFilter whose Logs holds only the id of the first syslog log table returned by
        /// DbStructureInfo, so the getter never returns null.
        /// </summary>
        public JobFilter JobFilter 
        { 
            get
            {
                if (DataObject == null)
                {
                    DataObject = new JobFilter();
                    List<LogTableInfo> tablesInfo = DbStructureInfo.GetLogTablesInfo(LogType.Syslog);
                    (DataObject as JobFilter).Logs.Add( tablesInfo[0].Id);
                }
                return DataObject as JobFilter;
            }
            set
            {
                DataObject = value;
            }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// A severity or facility of -1 means no filter. For example, with the "no filter" item
        /// selected in cbSeverity, its Value of -1 is stored. Because of the trimming, text of only
        /// whitespace is saved as an empty string.
        /// </summary>
        protected void SaveConditionsPage()
        {
            SyslogCondition condition = new SyslogCondition();
            condition.Message = edMessage.Text.Trim();
            condition.Process = edProcess.Text.Trim();
            condition.Computer = edComputer.Text.Trim();

            if (cbSeverity.SelectedIndex != -1)
                condition.Severity = (int)(cbSeverity.Items[cbSeverity.SelectedIndex] as DSyslogRuleProperties.SyslogInfo).Value;
            else
                condition.Severity = -1;
            if (cbFacility.SelectedIndex != -1)
                condition.Facility = (int)(cbFacility.Items[cbFacility.SelectedIndex] as DSyslogRuleProperties.SyslogInfo).Value;
            else
                condition.Facility = -1;

            // The condition gets the same list instance held in extendedFilters, not a copy.
            condition.ExtendedFilters = extendedFilters;

            JobFilter.Tag = RuleCondition.Serialize(condition, typeof(SyslogCondition));

            SaveConditionFilters(condition);
        }

        #endregion Protected Methods

        #region Private Methods

        #region EventHandlers

        /// <summary>
        /// Appends a "no filter" entry with value -1 and selects it. The list loaders call it right
        /// after clearing, so it sits at index 0, which they fall back to.
        /// </summary>
        private void AddNotFilter(ComboBox combo)
        {
            DSyslogRuleProperties.SyslogInfo notFilter = new DSyslogRuleProperties.SyslogInfo();
            notFilter.Name = Resources.NoFilter;
            notFilter.Value = -1;
            combo.SelectedIndex =  combo.Items.Add(notFilter);
        }

        /// <summary>
        /// The dialog edits a converted list. extendedFilters is replaced and the page marked dirty
        /// only when the dialog returns OK, so cancelling leaves both unchanged.
        /// </summary>
        private void btnAdvancedConditions_Click(object sender, EventArgs e)
        {
            DAdvancedFilterProperties properties = new DAdvancedFilterProperties(LogType.Syslog);
            properties.FilterLines = GetFilterLines(this.extendedFilters);
            if (properties.ShowDialog() == DialogResult.OK)
            {
                extendedFilters = GetFilterLines(properties.FilterLines);
                base.IsDirty = true;
            }
        }

        /// <summary>
        /// Selects the entry whose Value equals selection. With selection 3 matched by an entry
        /// added at index 4, index 4 is selected. With -1 or a value not in the list, index 0 ("no
        /// filter") is selected. If two entries share the value, the later one wins.
        /// </summary>
        private void LoadFacilityList(int selection)
        {
            int selectedFacilityIndex = 0;
            cbFacility.Items.Clear();
            AddNotFilter(cbFacility);
            List<FacilityData> facilitiesData = crmiSyslogInfo.LoadFacilityData();
            foreach (FacilityData facilityData in facilitiesData)
            {
                DSyslogRuleProperties.SyslogInfo facility = new DSyslogRuleProperties.SyslogInfo();
                facility.Name = facilityData.DisplayValue;
                facility.Value = facilityData.Value; ;
                int index = cbFacility.Items.Add(facility);
                if (facility.Value == selection)
                    selectedFacilityIndex = index;
            }
            cbFacility.SelectedIndex = selectedFacilityIndex;
        }

        /// <summary>
        /// Works like LoadFacilityList, using the severity data.
        /// </summary>
        private void LoadSeverityList(int selection)
        {
            int selectedSeverityIndex = 0;
            cbSeverity.Items.Clear();
            AddNotFilter(cbSeverity);
            List<SeverityData> severityData = crmiSyslogInfo.LoadSeverityData();

            foreach (SeverityData severity in severityData)
            {
                DSyslogRuleProperties.SyslogInfo item = new DSyslogRuleProperties.SyslogInfo();
                item.Name = severity.DisplayValue;
                item.Value = severity.Value;
                int index = cbSeverity.Items.Add(item);
                if (item.Value == selection)
                    selectedSeverityIndex = index;
            }
           cbSeverity.SelectedIndex = selectedSeverityIndex;
        }

        /// <summary>
        /// The SyslogInfoManager must exist before LoadConditionsPage, since the list loaders read
        /// from it. IsDirty is cleared afterwards because filling the controls raises TextChanged
        /// and SelectedIndexChanged, which set it through OnChange.
        /// </summary>
        private void DSyslogFilterProperties_Load(object sender, EventArgs e)
        {
            crmiSyslogInfo = new SyslogInfoManager();
            LoadConditionsPage();
            base.IsDirty = false;
        }

        /// <summary>
        /// Accepts every input.
        /// </summary>
        private bool DSyslogFilterProperties_ValidateData()
        {
            return true;
        }

        private void LoadConditionsPage()
        {
            // A null here, whether from Deserialize or from the as cast, leads to the empty
            // defaults below.
            SyslogCondition condition = RuleCondition.Deserialize(JobFilter.Tag, typeof(SyslogCondition)) as SyslogCondition;

            if (condition != null)
            {
                edMessage.Text = condition.Message;
                edProcess.Text = condition.Process;
                edComputer.Text = condition.Computer;
                LoadSeverityList(condition.Severity);
                LoadFacilityList(condition.Facility);
                extendedFilters = condition.ExtendedFilters;
            }
            else
            {
                edMessage.Text = "";
                edProcess.Text = "";
                edComputer.Text = "";
                LoadSeverityList(-1);
                LoadFacilityList(-1);
                extendedFilters = new List<WindowsFilterLine>();
            }
        }

        private void DSyslogFilterProperties_SaveData(bool isNew, PropertyPageBase sender)
        {
            // Clearing DataObject makes the next JobFilter read build a fresh filter.
            // SaveConditionsPage therefore writes Tag and Filter into a new object holding only
            // the default log, not into the one that was loaded.
            JobFilter = null;
            SaveConditionsPage();
        }

        private void OnChange(object sender, EventArgs e)
        {
            base.IsDirty = true;
        }
        #endregion

        private void SaveConditionFilters(SyslogCondition condition)
        {
            try
            {
                SyslogEventsParser parser = new SyslogEventsParser();
                parser.AddMessages(condition.Message);
                parser.AddProcesses(condition.Process);
                parser.AddComputers(condition.Computer);
                parser.AddSeverity((int)condition.Severity);
                parser.AddFacility((int)condition.Facility);
                parser.AddExtended(extendedFilters);

                // Passes the new filter's current Filter value to GetFilter and stores the result
                // back.
                JobFilter.Filter = parser.GetFilter(JobFilter.Filter);

            }
            catch (Exception ex)
            {
                // A failure here is logged and shown. Tag has already been written, so the job
                // filter can disagree with the saved condition.
                LANDETROLog.LogError("Failed to save the filtering conditions " + ex.Message);
                CommonUtils.MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Converts the stored lines into the form the advanced dialog edits. A null list gives an
        /// empty result.
        /// </summary>
        private List<FilterLine> GetFilterLines(List<WindowsFilterLine> lines)
        {
            List<FilterLine> result = new List<FilterLine>();
            if (lines != null)
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    result.Add(WindowsEventsParser.GetExtendedFilterLine(lines[i]));
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the dialog's lines back into the stored form. A null list gives an empty
        /// result.
        /// </summary>
        private List<WindowsFilterLine> GetFilterLines(List<FilterLine> lines)
        {
            List<WindowsFilterLine> result = new List<WindowsFilterLine>();
            if (lines != null)
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    result.Add(WindowsEventsParser.GetExtendedFilterLine(lines[i]));
                }
            }

            return result;
        }

        #endregion Private Methods

        #region Private Fields

        /// <summary>
        /// Extended lines of the condition being edited: set in LoadConditionsPage, replaced by the
        /// advanced dialog, read on save.
        /// </summary>
        private List<WindowsFilterLine> extendedFilters;
        private SyslogInfoManager crmiSyslogInfo;

        private System.ComponentModel.IContainer components;

        private TabPage tabPageFilter;
        private ComboBox cbSeverity;
        private Label label3;
        private ComboBox cbFacility;
        private Label label4;
        private Label label6;
        protected internal TextBox edProcess;
        private Label label7;
        protected internal TextBox edMessage;
        private PropertyPageHeader propertyPageHeader4;
        private Label label1;
        protected internal System.Windows.Forms.TextBox edComputer;
        private Button btnAdvancedConditions;

        #endregion Private Fields

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every text box and both combo boxes report edits through OnChange. The page's SaveData,
        /// ValidateData and Load events are bound to the handlers above. Both combo boxes use
        /// DropDownList, so only listed entries can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSyslogFilterProperties));
            this.tabPageFilter = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.edComputer = new System.Windows.Forms.TextBox();
            this.cbSeverity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFacility = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.edProcess = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.edMessage = new System.Windows.Forms.TextBox();
            this.propertyPageHeader4 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.btnAdvancedConditions = new System.Windows.Forms.Button();
            this.tabProperties.SuspendLayout();
            this.tabPageFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.tabPageFilter); 
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // tabPageFilter
            // 
            this.tabPageFilter.Controls.Add(this.btnAdvancedConditions);
            this.tabPageFilter.Controls.Add(this.label1);
            this.tabPageFilter.Controls.Add(this.edComputer);
            this.tabPageFilter.Controls.Add(this.cbSeverity);
            this.tabPageFilter.Controls.Add(this.label3);
            this.tabPageFilter.Controls.Add(this.cbFacility);
            this.tabPageFilter.Controls.Add(this.label4);
            this.tabPageFilter.Controls.Add(this.label6);
            this.tabPageFilter.Controls.Add(this.edProcess);
            this.tabPageFilter.Controls.Add(this.label7);
            this.tabPageFilter.Controls.Add(this.edMessage);
            this.tabPageFilter.Controls.Add(this.propertyPageHeader4);
            resources.ApplyResources(this.tabPageFilter, "tabPageFilter");
            this.tabPageFilter.Name = "tabPageFilter";
            this.tabPageFilter.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edComputer
            // 
            this.edComputer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.RecentlyUsedList;
            resources.ApplyResources(this.edComputer, "edComputer");
            this.edComputer.Name = "edComputer";
            this.edComputer.TextChanged += new System.EventHandler(this.OnChange);
            // 
            // cbSeverity
            // 
            this.cbSeverity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeverity.FormattingEnabled = true;
            resources.ApplyResources(this.cbSeverity, "cbSeverity");
            this.cbSeverity.Name = "cbSeverity";
            this.cbSeverity.SelectedIndexChanged += new System.EventHandler(this.OnChange);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbFacility
            // 
            this.cbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFacility.FormattingEnabled = true;
            resources.ApplyResources(this.cbFacility, "cbFacility");
            this.cbFacility.Name = "cbFacility";
            this.cbFacility.SelectedIndexChanged += new System.EventHandler(this.OnChange);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // edProcess
            // 
            this.edProcess.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.RecentlyUsedList;
            resources.ApplyResources(this.edProcess, "edProcess");
            this.edProcess.Name = "edProcess";
            this.edProcess.TextChanged += new System.EventHandler(this.OnChange);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // edMessage
            // 
            resources.ApplyResources(this.edMessage, "edMessage");
            this.edMessage.Name = "edMessage";
            this.edMessage.TextChanged += new System.EventHandler(this.OnChange);
            // 
            // propertyPageHeader4
            // 
            resources.ApplyResources(this.propertyPageHeader4, "propertyPageHeader4");
            this.propertyPageHeader4.Image = ((System.Drawing.Image)(resources.GetObject("propertyPageHeader4.Image")));
            this.propertyPageHeader4.Name = "propertyPageHeader4";
            this.propertyPageHeader4.TabStop = false;
            // 
            // btnAdvancedConditions
            // 
            resources.ApplyResources(this.btnAdvancedConditions, "btnAdvancedConditions");
            this.btnAdvancedConditions.Name = "btnAdvancedConditions";
            this.btnAdvancedConditions.UseVisualStyleBackColor = true;
            this.btnAdvancedConditions.Click += new System.EventHandler(this.btnAdvancedConditions_Click);
            // 
            // DSyslogFilterProperties
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Name = "DSyslogFilterProperties";
            this.SaveData += new CommonUtils.PropertyPage.PropertyPageBase.SaveDataDelegate(this.DSyslogFilterProperties_SaveData);
            this.ValidateData += new CommonUtils.PropertyPage.PropertyPageBase.ValidateDataDelegate(this.DSyslogFilterProperties_ValidateData);
            this.Load += new System.EventHandler(this.DSyslogFilterProperties_Load);
            this.tabProperties.ResumeLayout(false);
            this.tabPageFilter.ResumeLayout(false);
            this.tabPageFilter.PerformLayout();
            this.ResumeLayout(false);

        }
   }
}
