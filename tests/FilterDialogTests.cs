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
        const int Windows = 0, W3C = 1, Syslog = 2, Snmp = 3, Sql = 4, Oracle = 5;

        static DataFilterControl FilterPage()
        {
            TestData.Reset();
            return Ui.Field<DataFilterControl>(new DNewJobWizard(), "dataFilterControl");
        }

        /// <summary>Clicks the item's "Edit filter..." link as the list raises it; answer handles the dialog that opens.</summary>
        static void EditFilter(DataFilterControl page, int item, Action<Form> answer)
        {
            ListView list = Ui.Field<ListView>(page, "linkLabelListView");
            EventHandler click = (EventHandler)typeof(LinkLabelListView).GetField("LinkLabelClick", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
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
            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(index);
        }

        static void Menu(Form dialog, string item)
        {
            Ui.Field<ToolStripMenuItem>(dialog, item).PerformClick();
        }

        static string Text(IEnumerable<FilterLine> lines)
        {
            return string.Join(" ", lines.Select(l => l.ToString() + (l.LineLinkOperator == LineLinkOperator.Or ? " OR" : "")));
        }

        [Fact]
        public void WindowsFilterIsSavedAndLoadsBack()
        {
            DataFilterControl page = FilterPage();
            EditFilter(page, Windows, f =>
            {
                foreach (TreeNode node in Ui.Find<TreeView>(f, "logsCheckTreeView").Nodes)
                    node.Checked = node.Text == "Security";
                Ui.Find<TextBox>(f, "edEvents").Text = "4624, 500-510";
                Ui.Find<TextBox>(f, "edUser").Text = "admin";
                Ui.Find<TextBox>(f, "edSource").Text = "Srv*";
                Ui.Find<ListView>(f, "lvEventTypes").Items[0].Checked = true;
                Ui.Field<TabControl>(f, "tabProperties").SelectedIndex = 1;
                Condition(f, "btnAdd", "computer", "PC1");
                Ui.Press(f, "btnOK");
            });
            JobFilter saved = page.JobFilters[LogType.WindowsEvents];
            Assert.Equal(DbStructureInfo.GetLogTablesInfo(LogType.WindowsEvents).Where(t => t.Name == "Security").Select(t => t.Id), saved.Logs);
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
            Assert.Equal(new[] { "4624, 500-510", "admin", "Srv*", "Security", "Error", "1" }, shown);
            Assert.Same(saved, page.JobFilters[LogType.WindowsEvents]);
        }
    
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
            Assert.Equal(DbStructureInfo.GetLogTablesInfo(LogType.Syslog).Select(t => t.Id), saved.Logs);
            Assert.Equal("message LIKE '%disk full%' process = 'cron' (computer = 'host1' OR computer = 'host2') severity = '3' facility = '2' message = '*panic*'",
                Text(saved.Filter.Lines));

            string[] shown = null;
            EditFilter(page, Syslog, f =>
            {
                shown = new[] { "edMessage", "edProcess", "edComputer", "cbSeverity", "cbFacility" }.Select(n => Ui.Find<Control>(f, n).Text).ToArray();
                Ui.OnNextForm(a => { shown[0] += " | " + Ui.Find<ListView>(a, "lvRestrictions").VirtualListSize; Ui.Press(a, "btnCancel"); });
                Ui.Press(f, "btnAdvancedConditions");
                Ui.Press(f, "btnCancel");
            });
            Assert.Equal(new[] { "disk full | 1", "cron", "host1, host2", "Error", "Mail system" }, shown);
        }
    }
}
