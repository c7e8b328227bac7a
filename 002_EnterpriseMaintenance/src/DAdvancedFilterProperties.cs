/*
 * Edits an ordered list of filter lines for one log type. Each line carries its own AND/OR link to
 * the next line and open and close bracket counts. The list view runs in virtual mode and stores
 * no rows of its own: `FilterLines` is the only store, and every change calls `UpdateFiltersList`
 * so `RetrieveVirtualItem` rebuilds the visible rows from it. Adding and editing go through
 * `DialogQueryRestriction`, which receives this page as both `IDbValues` and `IExtendedGroup` so
 * it can query field values and extended tags. On save, validation requires balanced brackets, and
 * the `SaveData` handler does no work of its own, so the edited lines remain in `FilterLines`.
 */
using System.Windows.Forms;
using ScanningProfiles;
using EnterpriseMaintenance.Properties;
using selmcrmi.RulesSettings;
using EventBrowserUtils.UI;
using EventBrowserUtils;
using EventBrowserUtils.UI.Dialogs;
using CommonUtils;
using CommonUtils.PropertyPage;
using selmcrmi.FiltersSettings;
using System.Collections.Generic;
using selmcrmi;
using selmcrmi.DbStructure;
using EventBrowserUtils.Settings;
using System;
using System.ComponentModel;

namespace EnterpriseMaintenance
{
	public partial class DAdvancedFilterProperties : PropertyPageBase, IDbValues, IExtendedGroup
	{
		/// <summary>
		/// Bit flags that `LoadWinExtendedGroup` ORs into a request mask and tests against
		/// `RuleColumnInfo.Extended`.
		/// </summary>
		private const int customFields = 1;
		private const int securityTag = 2;
		private const int vistaTag = 4;

		/// <summary>
		/// Per-line cap for both opened and closed brackets, checked by the context menu and by
		/// each add handler.
		/// </summary>
		private int maxBracketsNumber = 2;
		private LogType logType;
		private List<FilterLine> filterLines;
		private List<RuleColumnInfo> tags;

		public DAdvancedFilterProperties(LogType logType)
		{
			InitializeComponent();
			this.contextMenuStrip.Renderer = new GfiAppFramework.UI.ToolStrips.ContextMenuStripRenderer();
			this.logType = logType;
		}

		/// <summary>
		/// The getter creates an empty list whenever the field is null, so readers never get null,
		/// even after the setter was given null.
		/// </summary>
		public List<FilterLine> FilterLines
		{
			get
			{
				if (this.filterLines == null)
				{
					this.filterLines = new List<FilterLine>();
				}
				return this.filterLines;
			}	
			set
			{
				this.filterLines = value;
			}
		}

		/// <summary>
		/// The getter builds a new collection on every read, so adding to the returned object does
		/// not change the page. The setter clears the current lines and copies
		/// `value.Lines[0..Count-1]`, so a null value throws.
		/// </summary>
		public FilterLineCollection FilterLineCollection
		{
			get 
			{
				FilterLineCollection result = new FilterLineCollection();
				for(int i = 0; i < this.FilterLines.Count; ++i)
				{
					result.Add(this.FilterLines[i]);
				}
				return result;
			}
			set
			{
				this.FilterLines.Clear();
				for (int i = 0; i < value.Count; ++i)
				{
					this.FilterLines.Add(value.Lines[i]);
				}
			}
		}

		/// <summary>
		/// Order matters: the list is resynced first, then the buttons are enabled to match the
		/// selection, and `IsDirty` is cleared last so the initial load does not count as an edit.
		/// </summary>
		private void DAdvancedFilterProperties_Load(object sender, EventArgs e)
		{
			LoadConditionsPage();

			UpdateFiltersList();
			UpdateConditionsPage();

			this.IsDirty = false;
		}

		private void LoadConditionsPage()
		{
			UpdateFiltersList();
		}

		private void DAdvancedFilterProperties_SaveData(bool isNew, PropertyPageBase sender)
		{
			SaveConditionsPage();
		}

		private void SaveConditionsPage()
		{
		}

		private bool DAdvancedFilterProperties_ValidateData()
		{
			return ValidateConditionsPage();
		}

		private bool ValidateConditionsPage()
		{
			if (!ValidateBracketsNumber())
			{
				MsgBox.Show(Resources.InvalidBrackets, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Tracks the open-bracket depth from top to bottom, applying each line's opens before its
		/// closes. Example: (1 open, 0 close) then (0, 1) gives depth 1 then 0, which is valid. A
		/// first line of (0, 1) makes the depth go below zero and fails at once. A single (1, 0)
		/// line ends at depth 1 and fails.
		/// </summary>
		private bool ValidateBracketsNumber()
		{
			int opWrap = 0;
			bool result = true;
			foreach (FilterLine line in FilterLines)
			{
				opWrap += line.OpenedBracketsCount;
				if (opWrap - line.ClosedBracketsCount < 0)
				{
					result = false;
					break;
				}
				opWrap -= line.ClosedBracketsCount;
			}
			if (opWrap > 0)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Edit needs exactly one selected row and Remove needs at least one. The context menu
		/// copies these states when it opens.
		/// </summary>
		private void UpdateConditionsPage()
		{
			this.btnEdit.Enabled = (lvRestrictions.SelectedIndices.Count == 1);
			this.btnRemove.Enabled = (lvRestrictions.SelectedIndices.Count > 0);
		}

		/// <summary>
		/// In virtual mode, setting `VirtualListSize` and calling `Refresh` makes the list request
		/// visible rows again through `RetrieveVirtualItem`.
		/// </summary>
		private void UpdateFiltersList()
		{
			lvRestrictions.VirtualListSize = FilterLines.Count;
			this.lvRestrictions.Refresh();
		}

		/// <summary>
		/// Brackets wrap the whole condition. With 2 opened brackets and field "A", the first
		/// column shows "(( A". With 1 closed bracket and value "x", the value column shows "x )".
		/// </summary>
		private ListViewItem AddFilter(FilterLine filter)
		{
			ListViewItem item = new ListViewItem(GetOpenBrackets(filter) + filter.FieldName);
			item.SubItems.Add(FieldOperatorToString(filter.FieldOperator, filter.NotOperator));
			item.SubItems.Add(filter.DisplayValue + GetCloseBrackets(filter));
			item.SubItems.Add(LinkOpToString(filter.LineLinkOperator));
			item.ImageIndex = 0;
			return item;
		}

		private string GetOpenBrackets(FilterLine filter)
		{
			string brackets = "";
			for (int i = 0; i < filter.OpenedBracketsCount; ++i)
			{
				brackets += "(";
			}
			if (brackets.Length > 0)
			{
				brackets += " ";
			}
			return brackets;
		}

		private string GetCloseBrackets(FilterLine filter)
		{
			string brackets = "";
			for (int i = 0; i < filter.ClosedBracketsCount; ++i)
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
		/// The not flag changes only `Equal` and `InTheList`. Any operator not listed falls back to
		/// `Resources.Equal`, which is a different resource from `OperatorEqual`.
		/// </summary>
		internal static string FieldOperatorToString(FieldOperator op, bool not)
		{
			switch (op)
			{
				case FieldOperator.Equal:
					return not ? Resources.OperatorNotEqual : Resources.OperatorEqual;
				case FieldOperator.Greater_Than:
					return Resources.GreaterThan;
				case FieldOperator.Less_Than:
					return Resources.LessThan;
				case FieldOperator.InTheList:
					return not ? Resources.OperatorNotContains : Resources.OperatorContains;
				case FieldOperator.Like:
					return Resources.OperatorLike;
				default:
					break;
			}
			return Resources.Equal;
		}

		/// <summary>
		/// Any link operator other than `And` or `Or` is shown as "AND".
		/// </summary>
		internal static string LinkOpToString(LineLinkOperator op)
		{
			switch (op)
			{
				case LineLinkOperator.And:
					return "AND";
				case LineLinkOperator.Or:
					return "OR";
				default:
					break;
			}
			return "AND";
		}

		/// <summary>
		/// Tells the restriction dialog whether this log type offers an extended group.
		/// </summary>
		private bool HasExtendedGroup()
		{
			return (this.logType == LogType.WindowsEvents || this.logType == LogType.CustomerDatabaseEvents);
		}

		/// <summary>
		/// On OK the new line is appended and becomes the only selected row. On Cancel nothing
		/// changes.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			DialogQueryRestriction dialog = new DialogQueryRestriction(this.logType, HasExtendedGroup());
			dialog.DbValues = this;
			dialog.ExtendedGroup = this;
			dialog.FilterLine = new FilterLine();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				FilterLines.Add(dialog.FilterLine);
				this.IsDirty = true;
				UpdateFiltersList();

				lvRestrictions.SelectedIndices.Clear();
				lvRestrictions.SelectedIndices.Add(lvRestrictions.VirtualListSize - 1);
			}
		}

		/// <summary>
		/// The dialog edits a clone, so Cancel leaves the stored line untouched. On OK the clone
		/// replaces the line at the first selected index, even when several rows are selected.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (lvRestrictions.SelectedIndices.Count == 0)
			{
				return;
			}

			DialogQueryRestriction dialog = new DialogQueryRestriction(this.logType, HasExtendedGroup());
			dialog.DbValues = this;
			dialog.ExtendedGroup = this;
			dialog.FilterLine = FiltersUtils.CloneFilterLine(FilterLines[lvRestrictions.SelectedIndices[0]]);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.IsDirty = true;
				FilterLines[lvRestrictions.SelectedIndices[0]] = dialog.FilterLine;
				UpdateFiltersList();
			}
		}

		/// <summary>
		/// Walks the selected indices from last to first, so when they are ascending each removal
		/// does not shift a row still waiting to be removed.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			for (int i = lvRestrictions.SelectedIndices.Count - 1; i >= 0; --i)
			{
				FilterLines.RemoveAt(lvRestrictions.SelectedIndices[i]);
			}
			this.IsDirty = true;
			UpdateFiltersList();
			UpdateConditionsPage();
		}

		private void lvRestrictions_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateConditionsPage();
		}

		/// <summary>
		/// The last row's link column is blanked because no line follows it. With 3 lines, row
		/// index 2 shows an empty link.
		/// </summary>
		private void lvRestrictions_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			e.Item = AddFilter(FilterLines[e.ItemIndex]);
			if (e.ItemIndex == lvRestrictions.VirtualListSize - 1)
			{
				e.Item.SubItems[3].Text = "";
			}
		}

		private void lvRestrictions_DoubleClick(object sender, EventArgs e)
		{
			if (lvRestrictions.SelectedIndices.Count == 1)
			{
				btnEdit_Click(sender, e);
			}
		}

		/// <summary>
		/// Each check is separate: Delete removes rows, Shift+9 or Shift+0 removes a left or right
		/// bracket, and Ctrl+9 or Ctrl+0 adds one. The bracket handlers ignore their arguments, so
		/// they are called with nulls.
		/// </summary>
		private void lvRestrictions_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && lvRestrictions.SelectedIndices.Count > 0)
			{
				btnRemove_Click(sender, e);
			}
			if (e.KeyCode == Keys.D9 && e.Shift)
			{
				mnuBracketRemoveLeft_Click(null, null);
			}
			if (e.KeyCode == Keys.D0 && e.Shift)
			{
				mnuBracketRemoveRight_Click(null, null);
			}
			if (e.KeyCode == Keys.D9 && e.Control)
			{
				mnuBracketAddLeft_Click(null, null);
			}
			if (e.KeyCode == Keys.D0 && e.Control)
			{
				mnuBracketAddRight_Click(null, null);
			}
		}

		/// <summary>
		/// The bracket items reflect only the first selected line's counts against
		/// `maxBracketsNumber`. The Add, Edit and Remove items copy the button states.
		/// </summary>
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			addToolStripMenuItem.Enabled = btnAdd.Enabled;
			editToolStripMenuItem.Enabled = btnEdit.Enabled;
			removeToolStripMenuItem.Enabled = btnRemove.Enabled;

			setOpToolStripMenuItem.Enabled = (lvRestrictions.SelectedIndices.Count > 0);

			if (lvRestrictions.SelectedIndices.Count > 0)
			{
				FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
				bracketsToolStripMenuItem.Enabled = true;
				mnuBracketAddLeft.Enabled = line.OpenedBracketsCount < maxBracketsNumber;
				mnuBracketAddRight.Enabled = line.ClosedBracketsCount < maxBracketsNumber;
				mnuBracketRemoveLeft.Enabled = line.OpenedBracketsCount > 0;
				mnuBracketRemoveRight.Enabled = line.ClosedBracketsCount > 0;
			}
			else
			{
				bracketsToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Sets AND on every selected line. `IsDirty` is set only when at least one line is
		/// selected, but the list is refreshed either way.
		/// </summary>
		private void aNDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (int index in lvRestrictions.SelectedIndices)
			{
				FilterLines[index].LineLinkOperator = LineLinkOperator.And;
				this.IsDirty = true;
			}
			UpdateFiltersList();
		}

		private void oRToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (int index in lvRestrictions.SelectedIndices)
			{
				FilterLines[index].LineLinkOperator = LineLinkOperator.Or;
				this.IsDirty = true;
			}
			UpdateFiltersList();
		}

		/// <summary>
		/// The bracket handlers change only the first selected line. They re-check the limits
		/// because keyboard shortcuts skip the menu's enabled states. `Refresh` is enough here
		/// because the row count does not change.
		/// </summary>
		private void mnuBracketAddLeft_Click(object sender, EventArgs e)
		{
			if (lvRestrictions.SelectedIndices.Count > 0)
			{
				FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
				if (line.OpenedBracketsCount < maxBracketsNumber)
				{
					line.OpenedBracketsCount++;
					lvRestrictions.Refresh();
					this.IsDirty = true;
				}
			}
		}

		private void mnuBracketRemoveLeft_Click(object sender, EventArgs e)
		{
			if (lvRestrictions.SelectedIndices.Count > 0)
			{
				FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
				if (line.OpenedBracketsCount > 0)
				{
					line.OpenedBracketsCount--;
					lvRestrictions.Refresh();
					this.IsDirty = true;
				}
			}
		}

		private void mnuBracketAddRight_Click(object sender, EventArgs e)
		{
			if (lvRestrictions.SelectedIndices.Count > 0)
			{
				FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
				if (line.ClosedBracketsCount < maxBracketsNumber)
				{
					line.ClosedBracketsCount++;
					lvRestrictions.Refresh();
					this.IsDirty = true;
				}
			}
		}

		private void mnuBracketRemoveRight_Click(object sender, EventArgs e)
		{
			if (lvRestrictions.SelectedIndices.Count > 0)
			{
				FilterLine line = FilterLines[lvRestrictions.SelectedIndices[0]];
				if (line.ClosedBracketsCount > 0)
				{
					line.ClosedBracketsCount--;
					lvRestrictions.Refresh();
					this.IsDirty = true;
				}
			}
		}

        //implement extended group and tags

        public List<String> Fields
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// `Fields` and `GetDbValues` both return new empty collections on every call.
        /// </summary>
        public Dictionary<string, string> GetDbValues(String field)
        {
            return new Dictionary<string, string>();
        }

        public List<RuleColumnInfo> Tags
        {
            // Built once on first read from `BuildFullExtTagsList`. The setter can replace the
            // list, and assigning null causes a rebuild on the next read.
            get { return this.tags ?? (this.tags = BuildFullExtTagsList());  }
            set { tags = value; }
        }

        /// <summary>
        /// Column name used for extended tags. Log types other than these two get an empty string.
        /// </summary>
        public string FieldName
        {
            get
            {
                switch (logType)
                {
                    case LogType.WindowsEvents:
                        return "EXT_TAGS";
                    case LogType.CustomerDatabaseEvents:
                        return "EXTRA_FIELDS";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Keeps the first column for each non-empty `ColumnId` and drops later duplicates.
        /// `columnMap` serves only as the duplicate check. If loading throws, the error is logged
        /// and whatever was collected so far is returned.
        /// </summary>
        List<RuleColumnInfo> BuildFullExtTagsList()
        {
            List<RuleColumnInfo> columns = new List<RuleColumnInfo>();
            Dictionary<string, string> columnMap = new Dictionary<string,string>();
            try
            {
                List<RuleColumnInfo> fullColumns = RulesConfigMgr.GetColumnsInfo(RuleType.Context);
                for (int i = 0; i < fullColumns.Count; ++i)
                {
                    RuleColumnInfo info = fullColumns[i];
                    if (!string.IsNullOrEmpty(info.ColumnId) && !columnMap.ContainsKey(info.ColumnId))
                    {
                        columns.Add(info);
                        columnMap.Add(info.ColumnId, info.FieldName);
                    }
                }
            }
            catch (Exception ex)
            {
                GFILog.LogError("Exception: {0}", ex.Message);
            }
            
            return columns;

        }
        /// <summary>
        /// A tag is kept only when all of its `Extended` bits are in the request mask. Example:
        /// custom fields plus security gives a mask of 3, so a tag with `Extended` 2 passes
        /// (3&amp;2=2), a tag with 4 fails, and a tag with 0 always passes. The local `tags` list
        /// hides the field of the same name.
        /// </summary>
        List<ExtTag> LoadWinExtendedGroup(bool showCustomFields, bool showSecurityTags, bool showVistaTags)
        {
            List<ExtTag> tags = new List<ExtTag>();
            try
            {
                int requestTag = 0;
                if (showCustomFields)
                    requestTag |= customFields;

                if (showSecurityTags)
                    requestTag |= securityTag;

                if (showVistaTags)
                    requestTag |= vistaTag;

                for (int i = 0; i < Tags.Count; ++i)
                {
                    if ((requestTag & Tags[i].Extended) == Tags[i].Extended)
                    {
                        ExtTag tag = new ExtTag();
                        tag.Name = Tags[i].FieldName;
                        tag.Hash = Tags[i].ColumnId;
                        tags.Add(tag);
                    }
                }
            }
            catch (Exception ex)
            {
                GFILog.LogError("Exception: {0}", ex.Message);
            }
            return tags;
        }

        /// <summary>
        /// Only `WindowsEvents` returns tags. Every other log type, `CustomerDatabaseEvents`
        /// included, gets an empty list.
        /// </summary>
        public List<ExtTag> GetExtendedGroup(bool showCustomFields, bool showSecurityTags, bool showVistaTags)
        {
            switch (logType)
            {
                case LogType.WindowsEvents:
                    return LoadWinExtendedGroup(showCustomFields, showSecurityTags, showVistaTags);

                default:
                    return new List<ExtTag>();
            }
        }	
	}
}
