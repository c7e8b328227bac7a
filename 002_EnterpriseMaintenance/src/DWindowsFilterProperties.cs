/*
 * Edits one Windows event log job filter on a two-tab property page and writes the result back
 * into the JobFilter held as the page's DataObject. On load, the serialized rule condition in
 * JobFilter.Tag fills the text boxes, the event-type check boxes, the administrator choice and
 * extendedFilters. extendedFilters is then converted into FilterLines, which backs the virtual
 * restriction list that the Add, Edit, Remove, operator and bracket commands change in place. The
 * log selection is applied only after the tree view raises AfterLoading. Before saving, the logs,
 * the event IDs and the bracket balance are checked; the save then rebuilds the condition,
 * serializes it into Tag and builds JobFilter.Filter through the events parser. The page also
 * passes itself to the restriction dialog as its value source and extended-tag source.
 */
namespace EnterpriseMaintenance
{
    /// <summary>
    /// Implements IDbValues and IExtendedGroup so the restriction dialog opened by Add and Edit can
    /// query this page for field values and for the extended tag list.
    /// </summary>
    public class DWindowsFilterProperties : CommonUtils.PropertyPage.PropertyPageBase, EventBrowserUtils.Settings.IDbValues, EventBrowserUtils.Settings.IExtendedGroup
    {		
		/// <summary>
		/// Bit flags combined in LoadWinExtendedGroup; each tag's Extended mask must be fully
		/// covered by the flags the caller turned on.
		/// </summary>
		private const int customFields    = 1;
		private const int securityTag     = 2;
        private const int vistaTag        = 4;
        /// <summary>
        /// Upper bound on the brackets one restriction line may hold on each side; the bracket menu
        /// commands keep each count within 0 to this value.
        /// </summary>
        private int maxBracketsNumber     = 2;
        /// <summary>
        /// Help topic and help file path, read lazily from the help topics XML on the first help
        /// click; both stay empty until that read succeeds.
        /// </summary>
        private string topicId            = "";
        private string helpFile           = "";

        /// <summary>
        /// The condition's extended restrictions in stored form; FilterLines holds the same
        /// restrictions converted to the editable form shown in the list.
        /// </summary>
        private System.Collections.Generic.List<ScanningProfiles.WindowsFilterLine> extendedFilters;
        /// <summary>
        /// Set to WindowsEvents in the Load handler; FieldName, HasExtendedGroup, GetExtendedGroup
        /// and the restriction dialog all depend on it.
        /// </summary>
        private selmcrmi.DbStructure.LogType logType;
		private System.Collections.Generic.List<selmcrmi.FiltersSettings.FilterLine> filterLines;
        /// <summary>
        /// Cache for Tags; once built, it is reused until the Tags setter replaces it.
        /// </summary>
        private System.Collections.Generic.List<selmcrmi.RulesSettings.RuleColumnInfo> tags;

		public DWindowsFilterProperties()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Lazily created, so readers never get null; the virtual list's size and every row it
        /// draws come from this list.
        /// </summary>
        public System.Collections.Generic.List<selmcrmi.FiltersSettings.FilterLine> FilterLines
        {
            get
            {
                if (filterLines == null)
                {
                    filterLines = new System.Collections.Generic.List<selmcrmi.FiltersSettings.FilterLine>();
                }

                return filterLines;
            }
            set
            {
                filterLines = value;
            }
        }

        /// <summary>
        /// The getter copies the lines into a new collection each time, so adding to the returned
        /// collection does not change FilterLines. The setter clears FilterLines first and then
        /// copies value.Lines up to value.Count.
        /// </summary>
        public selmcrmi.FiltersSettings.FilterLineCollection FilterLineCollection
        {
            get
            {
                selmcrmi.FiltersSettings.FilterLineCollection lines = new selmcrmi.FiltersSettings.FilterLineCollection();
                for (int i = 0; i < FilterLines.Count; i++)
                {
                    lines.Add(FilterLines[i]);
                }
                return lines;
            }
            set
            {
                FilterLines.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    FilterLines.Add(value.Lines[i]);
                }
            }
        }

        /// <summary>
        /// Reads the page's DataObject as a JobFilter, first creating an empty one when DataObject
        /// is null, so callers get an object to write into.
        /// </summary>
        public selmcrmi.ImportExportSettings.JobFilter JobFilter
        {
            get
            {
                if (DataObject == null)
                {
                    DataObject = new selmcrmi.ImportExportSettings.JobFilter();
                }
                return DataObject as selmcrmi.ImportExportSettings.JobFilter;
            }
            set
            {
                DataObject = value;
            }
        }

        /// <summary>
        /// LoadConditions must run before LoadAdvancedFiltering, because it sets extendedFilters,
        /// which LoadAdvancedFiltering then converts into FilterLines.
        /// </summary>
        private void DWindowsFilterProperties_Load(object sender, System.EventArgs e)
        {
            ActiveControl = edEvents;
            logType = selmcrmi.DbStructure.LogType.WindowsEvents;
            LoadConditions();
            LoadAdvancedFiltering();
        }

        /// <summary>
        /// Runs from the tree view's AfterLoading event rather than from Load, so the checked log
        /// ids are applied once the tree has its nodes.
        /// </summary>
        private void LoadLogsInformation()
        {
            logsCheckTreeView.CheckedLogsIds = JobFilter.Logs;
        }

        private void LoadConditions()
        {
            // The `as` cast gives null both when Deserialize returns null and when it returns
            // another condition type; either case falls into the else branch, which resets every
            // control.
            ScanningProfiles.WindowsRuleCondition condition = ScanningProfiles.RuleCondition.Deserialize(JobFilter.Tag, typeof(ScanningProfiles.WindowsRuleCondition)) as ScanningProfiles.WindowsRuleCondition;

            if (condition != null)
            {
                edEvents.Text = condition.EventIds;
                edUser.Text = condition.Users;
                edCategory.Text = condition.Category;
                edSource.Text = condition.Source;
                edComputer.Text = condition.Computer;
                // Maps the stored text to the combo items Ignore, Yes and No: "" goes to 0, "1" to
                // 1 and "0" to 2. Any other value leaves the current selection as it is.
                switch (condition.EventRefersAdmin)
                {
                    case "":
                        cbBoxEvRefAdmin.SelectedIndex = 0;
                        break;
                    case "1":
                        cbBoxEvRefAdmin.SelectedIndex = 1;
                        break;
                    case "0":
                        cbBoxEvRefAdmin.SelectedIndex = 2;
                        break;
                }

                // The item order set by the designer is Error, Warning, Information, Success
                // Audit, Failure Audit. SaveConditionsPage reads the items back in the same order.
                lvEventTypes.Items[0].Checked = condition.Type.IsError;
                lvEventTypes.Items[1].Checked = condition.Type.IsWarning;
                lvEventTypes.Items[2].Checked = condition.Type.IsInformation;
                lvEventTypes.Items[3].Checked = condition.Type.IsSuccess;
                lvEventTypes.Items[4].Checked = condition.Type.IsFailure;

                extendedFilters = condition.ExtendedFilters;
            }
            else
            {
                edEvents.Text = "";
                edUser.Text = "";
                edCategory.Text = "";
                edSource.Text = "";
                edComputer.Text = "";

                lvEventTypes.Items[0].Checked = false;
                lvEventTypes.Items[1].Checked = false;                
                lvEventTypes.Items[2].Checked = false;
                lvEventTypes.Items[3].Checked = false;
                lvEventTypes.Items[4].Checked = false;

                cbBoxEvRefAdmin.SelectedIndex = 0;

                // An empty list, so the later conversion into FilterLines gives an empty
                // restriction list.
                extendedFilters = new System.Collections.Generic.List<ScanningProfiles.WindowsFilterLine>();
            }
        }

        private void LoadAdvancedFiltering()
        {
            FilterLines = GetFilterLines(extendedFilters);
            LoadConditionsPage();
            UpdateFiltersList();
            UpdateConditionsPage();
        }

        private void UpdateConditionsPage()
        {
            // Edit opens a dialog for exactly one line, so it needs a single selection; Remove
            // works on any number of selected lines.
            btnEdit.Enabled = lvRestrictions.SelectedIndices.Count == 1;
            btnRemove.Enabled = lvRestrictions.SelectedIndices.Count > 0;
        }

        private void UpdateFiltersList()
        {
            // The list runs in virtual mode: setting VirtualListSize fixes the row count, and
            // Refresh makes the control request rows again through RetrieveVirtualItem.
            lvRestrictions.VirtualListSize = FilterLines.Count;
            lvRestrictions.Refresh();
        }

        private void LoadConditionsPage()
        {            
            UpdateFiltersList();
        }
		
        private void DWindowsFilterProperties_SaveData(bool isNew, CommonUtils.PropertyPage.PropertyPageBase sender)
        {
            // With DataObject cleared, the JobFilter getter creates a fresh JobFilter, so Logs,
            // Tag and Filter are written into a new object instead of the one that was loaded.
            JobFilter = null; 
            SaveLogsPage();
            SaveConditionsPage();
        }

        private void SaveLogsPage()
        {
            JobFilter.Logs = GetSelectedLogs();
        }

        /// <summary>
        /// Rebuilds the whole condition from the controls rather than editing the loaded one, so
        /// only the fields set here end up in the serialized Tag.
        /// </summary>
        private void SaveConditionsPage()
        {
            // extendedFilters must be refreshed before SaveConditionFilters, which reads the field
            // rather than taking it as an argument.
            extendedFilters = GetFilterLines(FilterLines);

            ScanningProfiles.WindowsRuleCondition condition = new ScanningProfiles.WindowsRuleCondition();
            condition.EventIds = edEvents.Text;
            condition.Users = edUser.Text;
            condition.Category = edCategory.Text;
            condition.Source = edSource.Text;
            condition.ExtendedFilters = extendedFilters;
            condition.Computer = edComputer.Text;

            // The reverse of the mapping in LoadConditions: index 0 is stored as "", 1 as "1" and
            // 2 as "0". Any other index leaves EventRefersAdmin unset.
            switch (cbBoxEvRefAdmin.SelectedIndex)
            {
                case 0:
                    condition.EventRefersAdmin = "";
                    break;
                case 1:
                    condition.EventRefersAdmin = "1";
                    break;
                case 2:
                    condition.EventRefersAdmin = "0";
                    break;
            }
            
            condition.Type = new ScanningProfiles.EventTypes(lvEventTypes.Items[0].Checked, lvEventTypes.Items[1].Checked, lvEventTypes.Items[2].Checked, lvEventTypes.Items[3].Checked, lvEventTypes.Items[4].Checked);

            JobFilter.Tag = ScanningProfiles.RuleCondition.Serialize(condition, typeof(ScanningProfiles.WindowsRuleCondition));
            SaveConditionFilters();
        }

        /// <summary>
        /// Builds JobFilter.Filter from the trimmed field texts, the checked event types, the
        /// extended restrictions and the admin choice. The current Filter is passed to GetFilter.
        /// Any exception is logged and shown; the save still completes and Filter keeps whatever
        /// value it had before.
        /// </summary>
        private void SaveConditionFilters()
        {
			try
			{
                ScanningProfiles.WindowsEventsParser filterParser = new ScanningProfiles.WindowsEventsParser();

				filterParser.AddEvents(edEvents.Text.Trim());
				filterParser.AddCategories(edCategory.Text.Trim());
				filterParser.AddSources(edSource.Text.Trim());
				filterParser.AddUsers(edUser.Text.Trim());
                filterParser.AddComputers(edComputer.Text.Trim());
                filterParser.AddEventTypes(new ScanningProfiles.EventTypes(lvEventTypes.Items[0].Checked, lvEventTypes.Items[1].Checked, lvEventTypes.Items[2].Checked, lvEventTypes.Items[3].Checked, lvEventTypes.Items[4].Checked));
                filterParser.AddExtended(extendedFilters);

                // Same index-to-text mapping as in SaveConditionsPage; an index outside 0 to 2,
                // such as -1, adds no administrator restriction.
                switch (cbBoxEvRefAdmin.SelectedIndex)
                {
                    case 0:
                        filterParser.AddEventRefersAdmin("");
                        break;
                    case 1:
                        filterParser.AddEventRefersAdmin("1");
                        break;
                    case 2:
                        filterParser.AddEventRefersAdmin("0");
                        break;
                }

                JobFilter.Filter = filterParser.GetFilter(JobFilter.Filter);
			}
			catch(System.Exception exc)
			{
				GFILog.LogError("Failed to save the filtering conditions " + exc.Message);
				CommonUtils.MsgBox.Show(exc.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
        }

        /// <summary>
        /// The checks short-circuit in order: logs, then event IDs, then brackets. Only the first
        /// failing check shows its message and moves focus.
        /// </summary>
        private bool DWindowsFilterProperties_ValidateData()
        {
            if (ValidateLogsList() && ValidateConditions() && ValidateAdvancedFiltering())
            {
                return true;
            }

            return false;
        }

        private bool ValidateAdvancedFiltering()
        {
            if (!ValidateBracketsNumber())
            {
                CommonUtils.MsgBox.Show(Properties.Resources.InvalidBrackets, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs a depth count over the lines in list order. Opening brackets are added first, and
        /// the line fails if its closing brackets would take the depth below zero. A nonzero depth
        /// after the last line also fails. For example, lines (open 1, close 0) and (0, 1) give
        /// depths 1 and 0, which is valid. A first line (0, 1) gives -1 and fails at once. Lines
        /// (2, 0) and (0, 1) end at depth 1 and fail.
        /// </summary>
        private bool ValidateBracketsNumber()
        {
            int counter = 0;
            bool valid = true;

            foreach (selmcrmi.FiltersSettings.FilterLine line in FilterLines)
            {
                counter += line.OpenedBracketsCount;
                if (counter - line.ClosedBracketsCount < 0)
                {
                    valid = false;
                    break;
                }
                counter -= line.ClosedBracketsCount;
            }

            if (counter > 0)
            {
                valid = false;
            }

            return valid;
        }

        private bool ValidateLogsList()
        {
            if (GetSelectedLogs().Count == 0)
            {
                CommonUtils.MsgBox.Show(Properties.Resources.NoLogSelected, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                logsCheckTreeView.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the event ID text is checked, by letting the parser try it: any exception from
        /// AddEvents counts as an invalid list. The other text fields are not parsed here.
        /// </summary>
        public bool ValidateConditions()
        {
			ScanningProfiles.WindowsEventsParser filterParser = new ScanningProfiles.WindowsEventsParser();

			try
			{
				filterParser.AddEvents(edEvents.Text.Trim());
			}
			catch
			{
                CommonUtils.MsgBox.Show(Properties.Resources.InvalidEventsList, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				edEvents.Focus();
				return false;
			}

            return true;
        }

        private System.Collections.Generic.List<System.Guid> GetSelectedLogs()
        {
            return logsCheckTreeView.CheckedLogsIds;
        }
        
        private int GetSelectedCount()
        {
            return logsCheckTreeView.CheckedLogsIds.Count;
        }

        /// <summary>
        /// Builds the four columns of one row: the opening brackets and field name, the operator
        /// text, the value and closing brackets, and the link operator. Image 0 is the single icon
        /// in imageList1.
        /// </summary>
        private System.Windows.Forms.ListViewItem AddFilter(selmcrmi.FiltersSettings.FilterLine filter)
        {
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(GetOpenBrackets(filter) + filter.FieldName);
            item.SubItems.Add(FieldOperatorToString(filter.FieldOperator, filter.NotOperator));
            item.SubItems.Add(filter.DisplayValue + GetCloseBrackets(filter));
            item.SubItems.Add(LinkOpToString(filter.LineLinkOperator));
            item.ImageIndex = 0;

            return item;
        }

        /// <summary>
        /// Returns one "(" per opened bracket plus a trailing space, or "" when there are none. For
        /// example, a count of 2 gives "(( ".
        /// </summary>
        private string GetOpenBrackets(selmcrmi.FiltersSettings.FilterLine filter)
        {
            string brackets = "";
            for (int i = 0; i < filter.OpenedBracketsCount; i++)
            {
                brackets += "(";
            }
            if (brackets.Length > 0)
            {
                brackets += " ";
            }            
            return brackets;
        }

        /// <summary>
        /// The mirror of GetOpenBrackets, with the space put in front; for example, a count of 1
        /// gives " )".
        /// </summary>
        private string GetCloseBrackets(selmcrmi.FiltersSettings.FilterLine filter)
        {
            string brackets = "";
            for (int i = 0; i < filter.ClosedBracketsCount; i++)
            {
                brackets += ")";
            }
            if (brackets.Length > 0)
            {
                brackets = " " + brackets;
            }
            return brackets;
        }

        /// <summary>
        /// The not flag changes the text only for Equal and InTheList. Greater_Than, Less_Than and
        /// Like ignore it, and any other operator falls through to the Equal resource.
        /// </summary>
        internal static string FieldOperatorToString(selmcrmi.FiltersSettings.FieldOperator op, bool not)
        {
            switch (op)
            {
                case selmcrmi.FiltersSettings.FieldOperator.Equal:
                    if (!not)
                    {
                        return Properties.Resources.OperatorEqual;
                    }
                    else
                    {
                        return Properties.Resources.OperatorNotEqual;
                    }
                case selmcrmi.FiltersSettings.FieldOperator.Greater_Than:
                    return Properties.Resources.GreaterThan;
                case selmcrmi.FiltersSettings.FieldOperator.Less_Than:
                    return Properties.Resources.LessThan;
                case selmcrmi.FiltersSettings.FieldOperator.InTheList:
                    if (!not)
                    {
                        return Properties.Resources.OperatorContains;
                    }
                    else
                    {
                        return Properties.Resources.OperatorNotContains;
                    }
                case selmcrmi.FiltersSettings.FieldOperator.Like:
                    return Properties.Resources.OperatorLike;
                default:
                    return Properties.Resources.Equal;
            }
        }

        /// <summary>
        /// Any value other than Or is shown as AND.
        /// </summary>
        internal static string LinkOpToString(selmcrmi.FiltersSettings.LineLinkOperator op)
        {
            switch (op)
            {
                case selmcrmi.FiltersSettings.LineLinkOperator.And:
                    return "AND";
                case selmcrmi.FiltersSettings.LineLinkOperator.Or:
                    return "OR";
                default:
                    return "AND";
            }
        }

        private bool HasExtendedGroup()
        {
            // True for WindowsEvents and CustomerDatabaseEvents. Because Load sets WindowsEvents,
            // this is true whenever the restriction dialog is opened after load.
            return ((logType == selmcrmi.DbStructure.LogType.WindowsEvents) || (logType == selmcrmi.DbStructure.LogType.CustomerDatabaseEvents));
        }

        /// <summary>
        /// Converts stored lines into editable filter lines through the parser. A null input gives
        /// an empty list, and the result is always a new list.
        /// </summary>
        private System.Collections.Generic.List<selmcrmi.FiltersSettings.FilterLine> GetFilterLines(System.Collections.Generic.List<ScanningProfiles.WindowsFilterLine> lines)
        {
            System.Collections.Generic.List<selmcrmi.FiltersSettings.FilterLine> extLines = new System.Collections.Generic.List<selmcrmi.FiltersSettings.FilterLine>();
            if (lines != null)
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    extLines.Add(ScanningProfiles.WindowsEventsParser.GetExtendedFilterLine(lines[i]));
                }
            }
            return extLines;
        }

        /// <summary>
        /// The reverse of the overload above; it is chosen by the element type of the argument. A
        /// null input also gives an empty list.
        /// </summary>
        private System.Collections.Generic.List<ScanningProfiles.WindowsFilterLine> GetFilterLines(System.Collections.Generic.List<selmcrmi.FiltersSettings.FilterLine> lines)
        {
            System.Collections.Generic.List<ScanningProfiles.WindowsFilterLine> winLines = new System.Collections.Generic.List<ScanningProfiles.WindowsFilterLine>();
            if (lines != null)
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    winLines.Add(ScanningProfiles.WindowsEventsParser.GetExtendedFilterLine(lines[i]));
                }
            }
            return winLines;
        }

        private void logsCheckTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            IsDirty = true;
        }

        private void logsCheckTreeView_AfterLoading(object sender, System.EventArgs e)
        {
            LoadLogsInformation();
        }

        /// <summary>
        /// Shared TextChanged handler: the designer wires it to all five text boxes, not only the
        /// event ID box.
        /// </summary>
        private void edEvents_TextChanged(object sender, System.EventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Wired to the event-type list's ItemChecked event.
        /// </summary>
        private void lvEventLogs_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            IsDirty = true;
        }

        private void btnAdvancedConditions_Click(object sender, System.EventArgs e)
        {
            // The advanced dialog edits a converted copy; extendedFilters is replaced only when
            // the dialog returns OK.
            DAdvancedFilterProperties filterProperties = new DAdvancedFilterProperties(selmcrmi.DbStructure.LogType.WindowsEvents);

            filterProperties.FilterLines = GetFilterLines(extendedFilters);

            if (filterProperties.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                extendedFilters = GetFilterLines(filterProperties.FilterLines);
                IsDirty = true;
            }
        }

        /// <summary>
        /// Both IDbValues members return new empty collections on every call, so this page offers
        /// the dialog no field names and no suggested values.
        /// </summary>
        public System.Collections.Generic.List<string> Fields
        {
            get 
            {
                return new System.Collections.Generic.List<string>();
            }
        }

        public System.Collections.Generic.Dictionary<string, string> GetDbValues(string field)
        {
            return new System.Collections.Generic.Dictionary<string, string>();
        }

        public System.Collections.Generic.List<selmcrmi.RulesSettings.RuleColumnInfo> Tags
        {
            get
            {
                if (tags == null)
                {
                    tags = BuildFullExtTagsList();
                }
                return tags;
            }
            set
            {
                tags = value;
            }
        }

        public string FieldName
        {
            get
            {
                switch (logType)
                {
                    case selmcrmi.DbStructure.LogType.WindowsEvents:
                        return "EXT_TAGS";
                    case selmcrmi.DbStructure.LogType.CustomerDatabaseEvents:
                        return "EXTRA_FIELDS";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Keeps the first tag seen for each non-empty ColumnId and skips later duplicates and tags
        /// with no id. If GetColumnsInfo or the loop throws, the error is logged and the tags
        /// collected so far are returned, and Tags caches that list.
        /// </summary>
        private System.Collections.Generic.List<selmcrmi.RulesSettings.RuleColumnInfo> BuildFullExtTagsList()
        {
            System.Collections.Generic.List<selmcrmi.RulesSettings.RuleColumnInfo> extTags = new System.Collections.Generic.List<selmcrmi.RulesSettings.RuleColumnInfo>();
            System.Collections.Generic.Dictionary<string, string> existingTags = new System.Collections.Generic.Dictionary<string,string>();

            try
            {
                System.Collections.Generic.List<selmcrmi.RulesSettings.RuleColumnInfo> advTags = selmcrmi.RulesSettings.RulesConfigMgr.GetColumnsInfo(selmcrmi.RulesSettings.RuleType.WindowsEventsRule);
                for (int i = 0; i < advTags.Count; i++)
                {
                    selmcrmi.RulesSettings.RuleColumnInfo tag = advTags[i];
                    if (!string.IsNullOrEmpty(tag.ColumnId) && (!existingTags.ContainsKey(tag.ColumnId)))
                    {
                        extTags.Add(tag);
                        existingTags.Add(tag.ColumnId, tag.FieldName);
                    }
                }
            }
            catch (System.Exception exc)
            {
                GFILog.LogError("Exception: {0}", exc.Message);            
            }
            
            return extTags;
        }

        /// <summary>
        /// ORs the three flags into one mask and keeps each tag whose Extended bits all lie inside
        /// it. For example, custom fields plus security tags give 3: a tag with Extended 2 passes
        /// (3 &amp; 2 == 2), one with 4 fails (3 &amp; 4 == 0), and one with 0 always passes. On an
        /// exception, the tags matched so far are returned.
        /// </summary>
        private System.Collections.Generic.List<EventBrowserUtils.Settings.ExtTag> LoadWinExtendedGroup(bool showCustomFields, bool showSecurityTags, bool showVistaTags)
        {
            System.Collections.Generic.List<EventBrowserUtils.Settings.ExtTag> items = new System.Collections.Generic.List<EventBrowserUtils.Settings.ExtTag>();
            try
            {
                int supportedFields = 0;
                
                if (showCustomFields)
                {
                    supportedFields |= customFields;
                }

                if (showSecurityTags)
                {
                    supportedFields |= securityTag;
                }

                if (showVistaTags)
                {
                    supportedFields |= vistaTag;
                }

                for (int i = 0; i < Tags.Count; i++ )
                {
                    if ((supportedFields & Tags[i].Extended) == Tags[i].Extended)
                    {
                        EventBrowserUtils.Settings.ExtTag item = new EventBrowserUtils.Settings.ExtTag();
                        item.Name = Tags[i].FieldName;
                        item.Hash = Tags[i].ColumnId;
                        items.Add(item);
                    }
                }
            }
            catch (System.Exception exc)
            {
                GFILog.LogError("Exception: {0}", exc.Message);
            }            
            return items;
        }

        public System.Collections.Generic.List<EventBrowserUtils.Settings.ExtTag> GetExtendedGroup(bool showCustomFields, bool showSecurityTags, bool showVistaTags)
        {
            // Only Windows event logs have an extended group; every other log type gets an empty
            // list.
            switch (logType)
            {
                case selmcrmi.DbStructure.LogType.WindowsEvents:
                    return LoadWinExtendedGroup(showCustomFields, showSecurityTags, showVistaTags);
                default:
                    return new System.Collections.Generic.List<EventBrowserUtils.Settings.ExtTag>();
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            EventBrowserUtils.UI.Dialogs.DialogQueryRestriction dialog = new EventBrowserUtils.UI.Dialogs.DialogQueryRestriction(logType, HasExtendedGroup());

            dialog.DbValues = this;
            dialog.ExtendedGroup = this;
            // A fresh FilterLine is what the dialog fills in; it is appended to FilterLines only
            // when the dialog returns OK.
            dialog.FilterLine = new selmcrmi.FiltersSettings.FilterLine();

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FilterLines.Add(dialog.FilterLine);
                IsDirty = true;
                UpdateFiltersList();
                // After UpdateFiltersList, VirtualListSize - 1 is the index of the line just
                // appended, so the old selection is cleared and the new line becomes the only
                // selected row.
                lvRestrictions.SelectedIndices.Clear();
                lvRestrictions.SelectedIndices.Add(lvRestrictions.VirtualListSize - 1);
            }
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (lvRestrictions.SelectedIndices.Count > 0)
            {
                EventBrowserUtils.UI.Dialogs.DialogQueryRestriction dialog = new EventBrowserUtils.UI.Dialogs.DialogQueryRestriction(logType, HasExtendedGroup());

                dialog.DbValues = this;
                dialog.ExtendedGroup = this;
                // The dialog works on a clone, so pressing Cancel leaves the stored line
                // untouched; on OK the clone replaces the line at the first selected index.
                dialog.FilterLine = EventBrowserUtils.FiltersUtils.CloneFilterLine(FilterLines[lvRestrictions.SelectedIndices[0]]);

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    IsDirty = true;
                    FilterLines[lvRestrictions.SelectedIndices[0]] = dialog.FilterLine;
                    UpdateFiltersList();
                }
            }
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            // Removes from the end of the selection backwards, so with indices listed in ascending
            // order no removal shifts an index still to be removed.
            for (int i = lvRestrictions.SelectedIndices.Count - 1; i >= 0; i--)
            {
                FilterLines.RemoveAt(lvRestrictions.SelectedIndices[i]);
                
            }

            IsDirty = true;
            UpdateFiltersList();
            UpdateConditionsPage();
        }

        /// <summary>
        /// Called by the virtual list for each row it draws; rows are built from FilterLines each
        /// time and are not stored in the control.
        /// </summary>
        private void lvRestrictions_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
        {
            e.Item = AddFilter(FilterLines[e.ItemIndex]);
            // The last line has no following line to link to, so its Op column (subitem 3) is
            // blanked.
            if (e.ItemIndex == lvRestrictions.VirtualListSize - 1)
            {
                e.Item.SubItems[3].Text = "";
            }
        }

        private void lvRestrictions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateConditionsPage();
        }

        /// <summary>
        /// Opens the editor only for a single selection, the same rule that enables the Edit
        /// button.
        /// </summary>
        private void lvRestrictions_DoubleClick(object sender, System.EventArgs e)
        {
            if (lvRestrictions.SelectedIndices.Count == 1)
            {
                btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// Sets the link operator on every selected line; IsDirty is set inside the loop, so an
        /// empty selection changes nothing.
        /// </summary>
        private void aNDToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lvRestrictions.SelectedIndices.Count; i++)
            {
                FilterLines[lvRestrictions.SelectedIndices[i]].LineLinkOperator = selmcrmi.FiltersSettings.LineLinkOperator.And;
                IsDirty = true;
            }
            UpdateFiltersList();
        }

        private void oRToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lvRestrictions.SelectedIndices.Count; i++)
            {
                FilterLines[lvRestrictions.SelectedIndices[i]].LineLinkOperator = selmcrmi.FiltersSettings.LineLinkOperator.Or;
                IsDirty = true;
            }
            UpdateFiltersList();
        }

        /// <summary>
        /// The four bracket handlers act only on the first selected line and keep each count
        /// between 0 and maxBracketsNumber. Refresh makes the virtual list rebuild the row text
        /// with the new brackets.
        /// </summary>
        private void mnuBracketAddLeft_Click(object sender, System.EventArgs e)
        {
            if (lvRestrictions.SelectedIndices.Count > 0)
            {
                selmcrmi.FiltersSettings.FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
                if (line.OpenedBracketsCount < maxBracketsNumber)
                {
                    line.OpenedBracketsCount++;
                    lvRestrictions.Refresh();
                    IsDirty = true;
                }
            }
        }

        private void mnuBracketRemoveLeft_Click(object sender, System.EventArgs e)
        {
            if (lvRestrictions.SelectedIndices.Count > 0)
            {
                selmcrmi.FiltersSettings.FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
                if (line.OpenedBracketsCount > 0)
                {
                    line.OpenedBracketsCount--;
                    lvRestrictions.Refresh();
                    IsDirty = true;
                }
            }
        }

        private void mnuBracketAddRight_Click(object sender, System.EventArgs e)
        {
            if (lvRestrictions.SelectedIndices.Count > 0)
            {
                selmcrmi.FiltersSettings.FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
                if (line.ClosedBracketsCount < maxBracketsNumber)
                {
                    line.ClosedBracketsCount++;
                    lvRestrictions.Refresh();
                    IsDirty = true;
                }
            }
        }

        private void mnuBracketRemoveRight_Click(object sender, System.EventArgs e)
        {
            if (lvRestrictions.SelectedIndices.Count > 0)
            {
                selmcrmi.FiltersSettings.FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
                if (line.ClosedBracketsCount > 0)
                {
                    line.ClosedBracketsCount--;
                    lvRestrictions.Refresh();
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Copies the button states into the matching menu items. The bracket items are enabled
        /// from the first selected line's counts, using the same limits that the bracket handlers
        /// check.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            addToolStripMenuItem.Enabled = btnAdd.Enabled;
            editToolStripMenuItem.Enabled = btnEdit.Enabled;
            removeToolStripMenuItem.Enabled = btnRemove.Enabled;

            setOpToolStripMenuItem.Enabled = lvRestrictions.SelectedIndices.Count > 0;

            if (lvRestrictions.SelectedIndices.Count > 0)
            {
                selmcrmi.FiltersSettings.FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
                bracketsToolStripMenuItem.Enabled = true;
                mnuBracketAddLeft.Enabled = (line.OpenedBracketsCount < maxBracketsNumber);
                mnuBracketAddRight.Enabled = (line.ClosedBracketsCount < maxBracketsNumber);
                mnuBracketRemoveLeft.Enabled = (line.OpenedBracketsCount > 0);
                mnuBracketRemoveRight.Enabled = (line.ClosedBracketsCount > 0);
            }
            else
            {
                bracketsToolStripMenuItem.Enabled = false;
            }
        }

        private void lnkTellMeMore_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OpenHelp();
        }

        /// <summary>
        /// Reads the help topics XML from the data folder, with no XmlResolver so the document
        /// cannot pull in external resources. If loading fails, the error is logged and helpFile
        /// stays empty, so the next help click tries again.
        /// </summary>
        private void LoadHelpTopics()
        {
            selmcrmi.GlobalConfig gConfig = new selmcrmi.GlobalConfig();
            string toolHelpTopicsFilePath = gConfig.DataFolder + "\\toolcfg_helpTopics.xml";
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(toolHelpTopicsFilePath);
                // The HelpFile value is appended to the home folder path. A missing node adds "",
                // which still leaves helpFile non-empty.
                helpFile = gConfig.HomeFolder + GetHelpTopicValue(xmlDoc, "HelpFile");
                topicId = GetHelpTopicValue(xmlDoc, "EventsRefersAdminId");
            }
            catch (System.Exception exc)
            {
                GFILog.LogError(exc.Message);
            }
        }

        private string GetHelpTopicValue(System.Xml.XmlDocument xmlDoc, string name)
        {
            // Looks for a direct child of the HelpTopics root with the given name; a missing node
            // gives "".
            System.Xml.XmlNode helpTopicsNode = xmlDoc.SelectSingleNode("/HelpTopics/" + name);
            if (helpTopicsNode != null)
            {
                return helpTopicsNode.InnerText;
            }
            return "";
        }

        /// <summary>
        /// The parameter hides the topicId field. Text that Convert.ToInt32 accepts is opened as a
        /// numeric topic id. Anything else, including "", which makes Convert.ToInt32 throw, is
        /// passed to ShowHelp as a keyword.
        /// </summary>
        private void LaunchHelp(string topicId)
        {
            bool topicIdIsNumeric = true;

            try
            {
                System.Convert.ToInt32(topicId);
            }
            catch
            {
                topicIdIsNumeric = false;
            }

            if (topicIdIsNumeric)
            {
                System.Windows.Forms.Help.ShowHelp(this, helpFile, System.Windows.Forms.HelpNavigator.TopicId, topicId);
            }
            else
            {
                System.Windows.Forms.Help.ShowHelp(this, helpFile, topicId);
            }            
        }

        private void OpenHelp()
        {
            // Any failure while loading or showing help is swallowed, so a missing help file shows
            // nothing and raises no error.
            try
            {
                if (string.IsNullOrEmpty(helpFile))
                {
                    LoadHelpTopics();
                }
                LaunchHelp(topicId);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the two image lists and the
        /// context menu, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        ///	Required method for Designer support - do not modify
        ///	the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DWindowsFilterProperties));
            System.Windows.Forms.ListViewItem listViewItem46 = new System.Windows.Forms.ListViewItem(new string[] {
            "Error"}, 1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem47 = new System.Windows.Forms.ListViewItem(new string[] {
            "Warning"}, 2, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem48 = new System.Windows.Forms.ListViewItem(new string[] {
            "Information"}, 3, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem49 = new System.Windows.Forms.ListViewItem(new string[] {
            "Success Audit"}, 4, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem50 = new System.Windows.Forms.ListViewItem(new string[] {
            "Failure Audit"}, 5, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.cbBoxEvRefAdmin = new System.Windows.Forms.ComboBox();
            this.lnkTellMeMore = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.edComputer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.logsCheckTreeView = new CommonUtils.LogsCheckTreeView();
            this.edCategory = new System.Windows.Forms.TextBox();
            this.edSource = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.edEvents = new System.Windows.Forms.TextBox();
            this.lvEventTypes = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblEventType = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.edUser = new System.Windows.Forms.TextBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.propertyPageHeader5 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lvRestrictions = new System.Windows.Forms.ListView();
            this.columnHeaderFieldName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOperator = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOp = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.setOpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aNDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bracketsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBracketAddLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBracketRemoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBracketAddRight = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBracketRemoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.propertyPageHeader1 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabProperties.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.tabPage1);
            this.tabProperties.Controls.Add(this.tabPage2);
            this.tabProperties.Size = new System.Drawing.Size(381, 387);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(315, 402);
            this.btnApply.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(234, 402);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(315, 402);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cbBoxEvRefAdmin);
            this.tabPage1.Controls.Add(this.lnkTellMeMore);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.edComputer);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.logsCheckTreeView);
            this.tabPage1.Controls.Add(this.edCategory);
            this.tabPage1.Controls.Add(this.edSource);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.edEvents);
            this.tabPage1.Controls.Add(this.lvEventTypes);
            this.tabPage1.Controls.Add(this.lblEventType);
            this.tabPage1.Controls.Add(this.lblUser);
            this.tabPage1.Controls.Add(this.lblCategory);
            this.tabPage1.Controls.Add(this.edUser);
            this.tabPage1.Controls.Add(this.lblSource);
            this.tabPage1.Controls.Add(this.propertyPageHeader5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(373, 361);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Filter";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(8, 243);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 32);
            this.label6.TabIndex = 22;
            this.label6.Text = "Event refers an Administrator user:";
            // 
            // cbBoxEvRefAdmin
            // 
            this.cbBoxEvRefAdmin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxEvRefAdmin.FormattingEnabled = true;
            this.cbBoxEvRefAdmin.Items.AddRange(new object[] {
            "Ignore",
            "Yes",
            "No"});
            this.cbBoxEvRefAdmin.Location = new System.Drawing.Point(109, 243);
            this.cbBoxEvRefAdmin.Name = "cbBoxEvRefAdmin";
            this.cbBoxEvRefAdmin.Size = new System.Drawing.Size(148, 21);
            this.cbBoxEvRefAdmin.TabIndex = 21;
            // 
            // lnkTellMeMore
            // 
            this.lnkTellMeMore.AutoSize = true;
            this.lnkTellMeMore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnkTellMeMore.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lnkTellMeMore.Location = new System.Drawing.Point(288, 251);
            this.lnkTellMeMore.Name = "lnkTellMeMore";
            this.lnkTellMeMore.Size = new System.Drawing.Size(76, 13);
            this.lnkTellMeMore.TabIndex = 20;
            this.lnkTellMeMore.TabStop = true;
            this.lnkTellMeMore.Text = "Tell me more...";
            this.lnkTellMeMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTellMeMore_LinkClicked);
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(10, 219);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "C&omputer:";
            // 
            // edComputer
            // 
            this.edComputer.Location = new System.Drawing.Point(109, 217);
            this.edComputer.MaxLength = 255;
            this.edComputer.Name = "edComputer";
            this.edComputer.Size = new System.Drawing.Size(253, 20);
            this.edComputer.TabIndex = 12;
            this.edComputer.TextChanged += new System.EventHandler(this.edEvents_TextChanged);
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(10, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Logs:";
            // 
            // logsCheckTreeView
            // 
            this.logsCheckTreeView.CheckedLogs = ((System.Collections.Generic.List<string>)(resources.GetObject("logsCheckTreeView.CheckedLogs")));
            this.logsCheckTreeView.CheckedLogsIds = ((System.Collections.Generic.List<System.Guid>)(resources.GetObject("logsCheckTreeView.CheckedLogsIds")));
            this.logsCheckTreeView.Location = new System.Drawing.Point(109, 62);
            this.logsCheckTreeView.Name = "logsCheckTreeView";
            this.logsCheckTreeView.ShowContextMenu = true;
            this.logsCheckTreeView.Size = new System.Drawing.Size(253, 45);
            this.logsCheckTreeView.TabIndex = 4;
            this.logsCheckTreeView.AfterLoading += new System.EventHandler(this.logsCheckTreeView_AfterLoading);
            this.logsCheckTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.logsCheckTreeView_AfterCheck);
            // 
            // edCategory
            // 
            this.edCategory.Location = new System.Drawing.Point(109, 165);
            this.edCategory.MaxLength = 255;
            this.edCategory.Name = "edCategory";
            this.edCategory.Size = new System.Drawing.Size(253, 20);
            this.edCategory.TabIndex = 8;
            this.edCategory.TextChanged += new System.EventHandler(this.edEvents_TextChanged);
            // 
            // edSource
            // 
            this.edSource.Location = new System.Drawing.Point(109, 139);
            this.edSource.MaxLength = 255;
            this.edSource.Name = "edSource";
            this.edSource.Size = new System.Drawing.Size(253, 20);
            this.edSource.TabIndex = 6;
            this.edSource.TextChanged += new System.EventHandler(this.edEvents_TextChanged);
            // 
            // label4
            // 
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(10, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "&Event IDs:";
            // 
            // edEvents
            // 
            this.edEvents.Location = new System.Drawing.Point(109, 113);
            this.edEvents.MaxLength = 255;
            this.edEvents.Name = "edEvents";
            this.edEvents.Size = new System.Drawing.Size(253, 20);
            this.edEvents.TabIndex = 4;
            this.edEvents.TextChanged += new System.EventHandler(this.edEvents_TextChanged);
            // 
            // lvEventTypes
            // 
            this.lvEventTypes.CheckBoxes = true;
            listViewItem46.StateImageIndex = 0;
            listViewItem47.StateImageIndex = 0;
            listViewItem48.StateImageIndex = 0;
            listViewItem49.StateImageIndex = 0;
            listViewItem50.StateImageIndex = 0;
            this.lvEventTypes.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem46,
            listViewItem47,
            listViewItem48,
            listViewItem49,
            listViewItem50});
            this.lvEventTypes.Location = new System.Drawing.Point(109, 282);
            this.lvEventTypes.Name = "lvEventTypes";
            this.lvEventTypes.Size = new System.Drawing.Size(253, 73);
            this.lvEventTypes.SmallImageList = this.imageList;
            this.lvEventTypes.TabIndex = 14;
            this.lvEventTypes.UseCompatibleStateImageBehavior = false;
            this.lvEventTypes.View = System.Windows.Forms.View.List;
            this.lvEventTypes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvEventLogs_ItemChecked);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "icoBrowser.ico");
            this.imageList.Images.SetKeyName(1, "Error.ico");
            this.imageList.Images.SetKeyName(2, "Warning.ico");
            this.imageList.Images.SetKeyName(3, "Information.ico");
            this.imageList.Images.SetKeyName(4, "SuccessAudit.ico");
            this.imageList.Images.SetKeyName(5, "FailureAudit.ico");
            // 
            // lblEventType
            // 
            this.lblEventType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEventType.Location = new System.Drawing.Point(10, 282);
            this.lblEventType.Name = "lblEventType";
            this.lblEventType.Size = new System.Drawing.Size(79, 16);
            this.lblEventType.TabIndex = 13;
            this.lblEventType.Text = "E&vent Type:";
            // 
            // lblUser
            // 
            this.lblUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUser.Location = new System.Drawing.Point(10, 194);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(79, 16);
            this.lblUser.TabIndex = 9;
            this.lblUser.Text = "&User:";
            // 
            // lblCategory
            // 
            this.lblCategory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCategory.Location = new System.Drawing.Point(10, 168);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(79, 16);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "&Category:";
            // 
            // edUser
            // 
            this.edUser.Location = new System.Drawing.Point(109, 191);
            this.edUser.MaxLength = 255;
            this.edUser.Name = "edUser";
            this.edUser.Size = new System.Drawing.Size(253, 20);
            this.edUser.TabIndex = 10;
            this.edUser.TextChanged += new System.EventHandler(this.edEvents_TextChanged);
            // 
            // lblSource
            // 
            this.lblSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSource.Location = new System.Drawing.Point(10, 142);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(79, 16);
            this.lblSource.TabIndex = 5;
            this.lblSource.Text = "&Source:";
            // 
            // propertyPageHeader5
            // 
            this.propertyPageHeader5.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader5.Image = ((System.Drawing.Image)(resources.GetObject("propertyPageHeader5.Image")));
            this.propertyPageHeader5.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader5.Name = "propertyPageHeader5";
            this.propertyPageHeader5.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader5.TabIndex = 0;
            this.propertyPageHeader5.TabStop = false;
            this.propertyPageHeader5.Title = "Configure the filtering conditions";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnRemove);
            this.tabPage2.Controls.Add(this.btnEdit);
            this.tabPage2.Controls.Add(this.btnAdd);
            this.tabPage2.Controls.Add(this.lvRestrictions);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.propertyPageHeader1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(373, 361);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced filtering";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRemove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemove.Location = new System.Drawing.Point(286, 258);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 59;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEdit.Location = new System.Drawing.Point(205, 258);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 58;
            this.btnEdit.Text = "&Edit...";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdd.Location = new System.Drawing.Point(124, 258);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 57;
            this.btnAdd.Text = "A&dd...";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lvRestrictions
            // 
            this.lvRestrictions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFieldName,
            this.columnHeaderOperator,
            this.columnHeaderValue,
            this.columnHeaderOp});
            this.lvRestrictions.ContextMenuStrip = this.contextMenuStrip;
            this.lvRestrictions.FullRowSelect = true;
            this.lvRestrictions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRestrictions.HideSelection = false;
            this.lvRestrictions.Location = new System.Drawing.Point(8, 80);
            this.lvRestrictions.Name = "lvRestrictions";
            this.lvRestrictions.Size = new System.Drawing.Size(353, 172);
            this.lvRestrictions.SmallImageList = this.imageList1;
            this.lvRestrictions.TabIndex = 56;
            this.lvRestrictions.UseCompatibleStateImageBehavior = false;
            this.lvRestrictions.View = System.Windows.Forms.View.Details;
            this.lvRestrictions.VirtualMode = true;
            this.lvRestrictions.SelectedIndexChanged += new System.EventHandler(this.lvRestrictions_SelectedIndexChanged);
            this.lvRestrictions.DoubleClick += new System.EventHandler(this.lvRestrictions_DoubleClick);
            this.lvRestrictions.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvRestrictions_RetrieveVirtualItem);
            // 
            // columnHeaderFieldName
            // 
            this.columnHeaderFieldName.Text = "Field Name";
            this.columnHeaderFieldName.Width = 124;
            // 
            // columnHeaderOperator
            // 
            this.columnHeaderOperator.Text = "Operator";
            this.columnHeaderOperator.Width = 78;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 92;
            // 
            // columnHeaderOp
            // 
            this.columnHeaderOp.Text = "Op.";
            this.columnHeaderOp.Width = 35;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.toolStripMenuItem1,
            this.setOpToolStripMenuItem,
            this.bracketsToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 120);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.addToolStripMenuItem.Text = "&Add...";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.editToolStripMenuItem.Text = "&Edit...";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // setOpToolStripMenuItem
            // 
            this.setOpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aNDToolStripMenuItem,
            this.oRToolStripMenuItem});
            this.setOpToolStripMenuItem.Name = "setOpToolStripMenuItem";
            this.setOpToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.setOpToolStripMenuItem.Text = "Set Operator";
            // 
            // aNDToolStripMenuItem
            // 
            this.aNDToolStripMenuItem.Name = "aNDToolStripMenuItem";
            this.aNDToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.aNDToolStripMenuItem.Text = "&AND";
            this.aNDToolStripMenuItem.Click += new System.EventHandler(this.aNDToolStripMenuItem_Click);
            // 
            // oRToolStripMenuItem
            // 
            this.oRToolStripMenuItem.Name = "oRToolStripMenuItem";
            this.oRToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.oRToolStripMenuItem.Text = "&OR";
            this.oRToolStripMenuItem.Click += new System.EventHandler(this.oRToolStripMenuItem_Click);
            // 
            // bracketsToolStripMenuItem
            // 
            this.bracketsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBracketAddLeft,
            this.mnuBracketRemoveLeft,
            this.toolStripMenuItem2,
            this.mnuBracketAddRight,
            this.mnuBracketRemoveRight});
            this.bracketsToolStripMenuItem.Name = "bracketsToolStripMenuItem";
            this.bracketsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.bracketsToolStripMenuItem.Text = "&Brackets";
            // 
            // mnuBracketAddLeft
            // 
            this.mnuBracketAddLeft.Name = "mnuBracketAddLeft";
            this.mnuBracketAddLeft.Size = new System.Drawing.Size(100, 22);
            this.mnuBracketAddLeft.Text = "+ (";
            this.mnuBracketAddLeft.Click += new System.EventHandler(this.mnuBracketAddLeft_Click);
            // 
            // mnuBracketRemoveLeft
            // 
            this.mnuBracketRemoveLeft.Name = "mnuBracketRemoveLeft";
            this.mnuBracketRemoveLeft.Size = new System.Drawing.Size(100, 22);
            this.mnuBracketRemoveLeft.Text = "- (";
            this.mnuBracketRemoveLeft.Click += new System.EventHandler(this.mnuBracketRemoveLeft_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(97, 6);
            // 
            // mnuBracketAddRight
            // 
            this.mnuBracketAddRight.Name = "mnuBracketAddRight";
            this.mnuBracketAddRight.Size = new System.Drawing.Size(100, 22);
            this.mnuBracketAddRight.Text = ") +";
            this.mnuBracketAddRight.Click += new System.EventHandler(this.mnuBracketAddRight_Click);
            // 
            // mnuBracketRemoveRight
            // 
            this.mnuBracketRemoveRight.Name = "mnuBracketRemoveRight";
            this.mnuBracketRemoveRight.Size = new System.Drawing.Size(100, 22);
            this.mnuBracketRemoveRight.Text = ") -";
            this.mnuBracketRemoveRight.Click += new System.EventHandler(this.mnuBracketRemoveRight_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "rule.ico");
            // 
            // label43
            // 
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(5, 63);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(100, 14);
            this.label43.TabIndex = 55;
            this.label43.Text = "&Field restrictions:";
            // 
            // propertyPageHeader1
            // 
            this.propertyPageHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader1.Image = ((System.Drawing.Image)(resources.GetObject("propertyPageHeader1.Image")));
            this.propertyPageHeader1.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader1.Name = "propertyPageHeader1";
            this.propertyPageHeader1.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader1.TabIndex = 1;
            this.propertyPageHeader1.TabStop = false;
            this.propertyPageHeader1.Title = "Edit advanced filtering restrictions";
            // 
            // DWindowsFilterProperties
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 434);
            this.Name = "DWindowsFilterProperties";
            this.Text = "Edit filter...";
            this.Load += new System.EventHandler(this.DWindowsFilterProperties_Load);
            this.SaveData += new CommonUtils.PropertyPage.PropertyPageBase.SaveDataDelegate(this.DWindowsFilterProperties_SaveData);
            this.ValidateData += new CommonUtils.PropertyPage.PropertyPageBase.ValidateDataDelegate(this.DWindowsFilterProperties_ValidateData);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.tabProperties, 0);
            this.tabProperties.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox edCategory;
        private System.Windows.Forms.TextBox edSource;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// These designer controls are protected internal, as are lvEventTypes, edUser and
        /// edComputer, so code outside this class can reach them; the category and source boxes
        /// stay private.
        /// </summary>
        protected internal System.Windows.Forms.TextBox edEvents;
        /// <summary>
        /// Holds the five event-type items in the fixed order Error, Warning, Information, Success
        /// Audit, Failure Audit; load, save and filter building all index them as 0 to 4.
        /// </summary>
        protected internal System.Windows.Forms.ListView lvEventTypes;
        private System.Windows.Forms.Label lblEventType;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblCategory;
        protected internal System.Windows.Forms.TextBox edUser;
        private System.Windows.Forms.Label lblSource;
        private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader5;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        protected internal System.Windows.Forms.TextBox edComputer;
        private CommonUtils.LogsCheckTreeView logsCheckTreeView;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbBoxEvRefAdmin;
        private System.Windows.Forms.LinkLabel lnkTellMeMore;
        private System.Windows.Forms.TabPage tabPage2;
        private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader1;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Runs in virtual mode, so its rows come only from RetrieveVirtualItem and its length only
        /// from VirtualListSize.
        /// </summary>
        private System.Windows.Forms.ListView lvRestrictions;
        private System.Windows.Forms.ColumnHeader columnHeaderFieldName;
        private System.Windows.Forms.ColumnHeader columnHeaderOperator;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.ColumnHeader columnHeaderOp;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem setOpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aNDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bracketsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuBracketAddLeft;
        private System.Windows.Forms.ToolStripMenuItem mnuBracketRemoveLeft;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuBracketAddRight;
        private System.Windows.Forms.ToolStripMenuItem mnuBracketRemoveRight;
	}
}
