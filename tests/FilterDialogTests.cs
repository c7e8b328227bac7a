/*
 * Opens the filter dialog for each log type from the new-job wizard's filter page, fills it in,
 * and checks the JobFilter the page keeps for that type. A dialog is opened by calling the page
 * list's private link handler, and each form that opens is handled by a callback registered with
 * Ui.OnNextForm before the action that opens it. Saved filter lines are compared as the text that
 * Text builds, and reopening a dialog checks that it loads the saved values. Cancel and refused
 * input must leave the page's JobFilter as the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EnterpriseMaintenance;
using EnterpriseMaintenance.Controls;
using EnterpriseMaintenance.Dialogs;
using EventBrowserUtils;
using selmcrmi.DbStructure;
using selmcrmi.FiltersSettings;
using selmcrmi.ImportExportSettings;
using Xunit;

namespace Tests
{
    /// <summary>The filter dialogs, opened as the wizard's filter page opens them.</summary>
    public class FilterDialogTests
    {
        /// <summary>
        /// Row indexes in the page's link list; the last theory pairs each row with its dialog type
        /// and LogType.
        /// </summary>
        const int Windows = 0, W3C = 1, Syslog = 2, Snmp = 3, Sql = 4, Oracle = 5;

        static DataFilterControl FilterPage()
        {
            TestData.Reset();
            // The wizard is never shown; it only supplies its filter control through Ui.Field.
            return Ui.Field<DataFilterControl>(new DNewJobWizard(), "dataFilterControl");
        }

        /// <summary>Clicks the item's "Edit filter..." link as the list raises it; answer handles the dialog that opens.</summary>
        static void EditFilter(DataFilterControl page, int item, Action<Form> answer)
        {
            ListView list = Ui.Field<ListView>(page, "linkLabelListView");
            // The handler is read by reflection from the list's non-public LinkLabelClick field
            // and called with the list item as sender, so no mouse click is needed.
            EventHandler click = (EventHandler)typeof(LinkLabelListView).GetField("LinkLabelClick", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
            // Registered before the call, because the call returns only once the dialog it opens
            // is closed.
            Ui.OnNextForm(answer);
            click(list.Items[item], EventArgs.Empty);
        }

        /// <summary>Presses the dialog's button that opens the condition dialog, and fills that in.</summary>
        static void Condition(Form dialog, string button, string field, string value, bool or = false)
        {
            Ui.OnNextForm(d =>
            {
                Ui.Find<ComboBox>(d, "cbField").Text = field;
                Ui.Find<ComboBox>(d, "cbValue").Text = value;
                Ui.Find<RadioButton>(d, or ? "rbOr" : "rbAnd").Checked = true;
                Ui.Press(d, "btnOK");
            });
            Ui.Press(dialog, button);
        }

        static void Select(Form dialog, int index)
        {
            ListView list = Ui.Find<ListView>(dialog, "lvRestrictions");
            // Clearing first leaves exactly one selected row, and the menu commands, Edit and
            // Remove act on that row.
            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(index);
        }

        static void Menu(Form dialog, string item)
        {
            Ui.Field<ToolStripMenuItem>(dialog, item).PerformClick();
        }

        static string Text(IEnumerable<FilterLine> lines)
        {
            // Lines linked by Or get " OR" after them, while And adds nothing, so a plain space
            // means And. For example, GET linked by Or to status 500, inside one bracket pair,
            // gives "(method = 'GET' OR status = '500')".
            return string.Join(" ", lines.Select(l => l.ToString() + (l.LineLinkOperator == LineLinkOperator.Or ? " OR" : "")));
        }

        [Fact]
        public void WindowsFilterIsSavedAndLoadsBack()
        {
            DataFilterControl page = FilterPage();
            EditFilter(page, Windows, f =>
            {
                // Only the Security node stays checked.
                foreach (TreeNode node in Ui.Find<TreeView>(f, "logsCheckTreeView").Nodes)
                    node.Checked = node.Text == "Security";
                Ui.Find<TextBox>(f, "edEvents").Text = "4624, 500-510";
                Ui.Find<TextBox>(f, "edUser").Text = "admin";
                Ui.Find<TextBox>(f, "edSource").Text = "Srv*";
                Ui.Find<ListView>(f, "lvEventTypes").Items[0].Checked = true;
                // The second tab holds the advanced condition list that btnAdd adds to.
                Ui.Field<TabControl>(f, "tabProperties").SelectedIndex = 1;
                Condition(f, "btnAdd", "computer", "PC1");
                Ui.Press(f, "btnOK");
            });
            JobFilter saved = page.JobFilters[LogType.WindowsEvents];
            // Logs holds the table ids named Security, in GetLogTablesInfo order.
            Assert.Equal(DbStructureInfo.GetLogTablesInfo(LogType.WindowsEvents).Where(t => t.Name == "Security").Select(t => t.Id), saved.Logs);
            // "4624" becomes an equality, and 500-510 becomes the exclusive bounds 499 and 511,
            // bracketed with it under OR. "Srv*" becomes LIKE 'Srv%', the first event type is
            // stored as '1', and the added computer condition comes last.
            Assert.Equal("(event_id = '4624' OR (event_id > '499' event_id < '511')) source LIKE 'Srv%' user_name = 'admin' event_type = '1' computer = 'PC1'",
                Text(saved.Filter.Lines));

            string[] shown = null;
            EditFilter(page, Windows, f =>
            {
                shown = new[] { Ui.Find<TextBox>(f, "edEvents").Text, Ui.Find<TextBox>(f, "edUser").Text, Ui.Find<TextBox>(f, "edSource").Text,
                    string.Join(",", Ui.Find<TreeView>(f, "logsCheckTreeView").Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => n.Text)),
                    string.Join(",", Ui.Find<ListView>(f, "lvEventTypes").Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text)),
                    Ui.Find<ListView>(f, "lvRestrictions").VirtualListSize.ToString() };
                Ui.Press(f, "btnCancel");
            });
            // On reopening, the typed texts come back as typed rather than rebuilt from the lines;
            // stored type '1' shows as Error, and the one advanced condition makes VirtualListSize
            // 1.
            Assert.Equal(new[] { "4624, 500-510", "admin", "Srv*", "Security", "Error", "1" }, shown);
            // Cancel leaves the saved instance in place.
            Assert.Same(saved, page.JobFilters[LogType.WindowsEvents]);
        }
    
        /// <summary>
        /// The rows are a non-numeric id, a reversed range, no log checked, and a left bracket with
        /// no right bracket.
        /// </summary>
        [Theory]
        [InlineData("12a", false, false, "The list of event IDs is not valid.")]
        [InlineData("10-5", false, false, "The list of event IDs is not valid.")]
        [InlineData("", true, false, "Select at least one log type.")]
        [InlineData("", false, true, "The brackets in the filter conditions do not match.")]
        public void WindowsFilterRefusesBadInput(string events, bool noLogs, bool openBracket, string message)
        {
            DataFilterControl page = FilterPage();
            JobFilter before = page.JobFilters[LogType.WindowsEvents];
            string shown = null;
            EditFilter(page, Windows, f =>
            {
                Ui.Find<TextBox>(f, "edEvents").Text = events;
                if (noLogs)
                    foreach (TreeNode node in Ui.Find<TreeView>(f, "logsCheckTreeView").Nodes)
                        node.Checked = false;
                if (openBracket)
                {
                    Ui.Field<TabControl>(f, "tabProperties").SelectedIndex = 1;
                    Condition(f, "btnAdd", "computer", "PC1");
                    Menu(f, "mnuBracketAddLeft");
                }
                // The box opens from the OK press, so the callback answers it and then cancels the
                // filter dialog, letting the press return.
                Ui.OnNextForm(m => { shown = Ui.Answer(m, "btnOK"); Ui.Press(f, "btnCancel"); });
                Ui.Press(f, "btnOK");
            });
            Assert.Equal(message, shown);
            Assert.Same(before, page.JobFilters[LogType.WindowsEvents]);
        }

        [Fact]
        public void SyslogFilterIsSavedAndLoadsBack()
        {
            DataFilterControl page = FilterPage();
            EditFilter(page, Syslog, f =>
            {
                Ui.Find<TextBox>(f, "edMessage").Text = "disk full";
                Ui.Find<TextBox>(f, "edProcess").Text = "cron";
                Ui.Find<TextBox>(f, "edComputer").Text = "host1, host2";
                ComboBox severity = Ui.Find<ComboBox>(f, "cbSeverity"), facility = Ui.Find<ComboBox>(f, "cbFacility");
                severity.SelectedIndex = severity.FindStringExact("Error");
                facility.SelectedIndex = facility.FindStringExact("Mail system");
                Ui.OnNextForm(a => { Condition(a, "btnAdd", "message", "*panic*"); Ui.Press(a, "btnOK"); });
                Ui.Press(f, "btnAdvancedConditions");
                Ui.Press(f, "btnOK");
            });
            JobFilter saved = page.JobFilters[LogType.Syslog];
            // The log list is never touched, yet every Syslog table is selected.
            Assert.Equal(DbStructureInfo.GetLogTablesInfo(LogType.Syslog).Select(t => t.Id), saved.Logs);
            // Message text becomes LIKE with % on both sides, and the comma list of computers
            // becomes a bracketed OR. Error and Mail system are stored as 3 and 2, their Value
            // fields in SyslogInfoManager, and the advanced "*panic*" is kept as typed, with no %
            // in place of *.
            Assert.Equal("message LIKE '%disk full%' process = 'cron' (computer = 'host1' OR computer = 'host2') severity = '3' facility = '2' message = '*panic*'",
                Text(saved.Filter.Lines));

            string[] shown = null;
            EditFilter(page, Syslog, f =>
            {
                shown = new[] { "edMessage", "edProcess", "edComputer", "cbSeverity", "cbFacility" }.Select(n => Ui.Find<Control>(f, n).Text).ToArray();
                // The advanced dialog reopens holding the one saved condition, and its count is
                // appended to the message text.
                Ui.OnNextForm(a => { shown[0] += " | " + Ui.Find<ListView>(a, "lvRestrictions").VirtualListSize; Ui.Press(a, "btnCancel"); });
                Ui.Press(f, "btnAdvancedConditions");
                Ui.Press(f, "btnCancel");
            });
            Assert.Equal(new[] { "disk full | 1", "cron", "host1, host2", "Error", "Mail system" }, shown);
        }
    
        [Fact]
        public void AdvancedConditionsAreAddedEditedRemovedAndLinked()
        {
            DataFilterControl page = FilterPage();
            EditFilter(page, W3C, f =>
            {
                // Three conditions are added; the first is linked by OR and gets a left bracket,
                // the second is edited to status 500 and gets a right bracket, and the third is
                // removed.
                Condition(f, "btnAdd", "method", "GET");
                Condition(f, "btnAdd", "status", "404");
                Condition(f, "btnAdd", "client_ip", "10.0.0.1");
                Select(f, 0);
                Menu(f, "oRToolStripMenuItem");
                Menu(f, "mnuBracketAddLeft");
                Select(f, 1);
                Condition(f, "btnEdit", "status", "500");
                Menu(f, "mnuBracketAddRight");
                Select(f, 2);
                Ui.Press(f, "btnRemove");
                Ui.Press(f, "btnOK");
            });
            Assert.Equal("(method = 'GET' OR status = '500')", Text(page.JobFilters[LogType.W3CEx].Filter.Lines));
        }

        [Theory]
        [InlineData(1, 0, 0, 1, null)]
        [InlineData(0, 1, 1, 0, "The brackets in the filter conditions do not match.")]
        [InlineData(2, 0, 0, 1, "The brackets in the filter conditions do not match.")]
        public void UnbalancedBracketsAreRefused(int open1, int close1, int open2, int close2, string message)
        {
            DataFilterControl page = FilterPage();
            // In the first row the brackets balance, so no message appears; in the second the
            // close comes before the open; in the third two opens meet one close.
            FilterLine first = new FilterLine { FieldName = "database", StringValue = "a", OpenedBracketsCount = open1, ClosedBracketsCount = close1 };
            FilterLine second = new FilterLine { FieldName = "action", StringValue = "b", OpenedBracketsCount = open2, ClosedBracketsCount = close2 };
            JobFilter sql = new JobFilter();
            sql.Filter.Lines.AddRange(new[] { first, second });
            // The page's filters are replaced by a dictionary holding only the SQL Server filter,
            // and the dialog loads these two lines.
            page.JobFilters = new Dictionary<LogType, JobFilter> { { LogType.SQLServer, sql } };
            string shown = null;
            EditFilter(page, Sql, f =>
            {
                if (message != null)
                    Ui.OnNextForm(m => { shown = Ui.Answer(m, "btnOK"); Ui.Press(f, "btnCancel"); });
                Ui.Press(f, "btnOK");
            });
            Assert.Equal(message, shown);
            // Two lines remain either way, whether OK was accepted or refused and cancelled.
            Assert.Equal(2, page.JobFilters[LogType.SQLServer].Filter.Lines.Count);
        }

        /// <summary>
        /// Windows and Syslog have their own dialogs; every other log type opens the advanced
        /// dialog.
        /// </summary>
        [Theory]
        [InlineData(Windows, typeof(DWindowsFilterProperties), LogType.WindowsEvents)]
        [InlineData(W3C, typeof(DAdvancedFilterProperties), LogType.W3CEx)]
        [InlineData(Syslog, typeof(DSyslogFilterProperties), LogType.Syslog)]
        [InlineData(Snmp, typeof(DAdvancedFilterProperties), LogType.SnmpTrap)]
        [InlineData(Sql, typeof(DAdvancedFilterProperties), LogType.SQLServer)]
        [InlineData(Oracle, typeof(DAdvancedFilterProperties), LogType.OracleAudit)]
        public void EachLogTypeOpensItsDialogAndCancelKeepsTheFilter(int item, Type dialog, LogType type)
        {
            DataFilterControl page = FilterPage();
            JobFilter before = page.JobFilters[type];
            Type opened = null;
            EditFilter(page, item, f => { opened = f.GetType(); Ui.Press(f, "btnCancel"); });
            Assert.Equal(dialog, opened);
            Assert.Same(before, page.JobFilters[type]);
        }

        [Fact]
        public void AdvancedFilteringDialogEditsTheLinesItIsGiven()
        {
            TestData.Reset();
            List<FilterLine> given = new List<FilterLine> { new FilterLine { FieldName = "computer", StringValue = "PC1" }, new FilterLine { FieldName = "user_name", StringValue = "bob" } };
            AdvancedFilteringDialog dialog = new AdvancedFilteringDialog();
            dialog.FilterLines = given;
            int listed = 0;
            // ShowDialog blocks, so the list is worked through a callback on the form that the
            // dialog opens.
            Ui.OnNextForm(f =>
            {
                ListView list = Ui.Find<ListView>(f, "lvConditions");
                listed = list.Items.Count;
                list.Items[0].Selected = true;
                Condition(f, "btnEdit", "computer", "PC2");
                list.Items[0].Selected = false;
                list.Items[1].Selected = true;
                Ui.Press(f, "btnRemove");
                Condition(f, "btnAdd", "source", "disk");
                Ui.Press(f, "buttonAdFilteringOk");
            });
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            Assert.Equal(2, listed);
            // The dialog keeps the same list it was given and edits it in place: the first line is
            // changed to PC2, the second is removed, and the new line goes at the end.
            Assert.Same(given, dialog.FilterLines);
            Assert.Equal("computer = 'PC2' source = 'disk'", Text(given));
        }
    }
}
