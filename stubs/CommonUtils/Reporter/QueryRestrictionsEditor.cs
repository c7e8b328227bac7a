// Stand-in for the UI library's QueryRestrictionsEditor: a list of filter conditions with Add,
// Edit and Remove (through DialogQueryRestriction) and a check that the brackets balance.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EventBrowserUtils;
using EventBrowserUtils.UI.Dialogs;
using selmcrmi.DbStructure;
using selmcrmi.FiltersSettings;

namespace CommonUtils.Reporter
{
    public class QueryRestrictionsEditor : UserControl
    {
        private List<FilterLine> m_conditions = new List<FilterLine>();
        private ListView m_lvConditions;
        private Button m_btnAdd;
        private Button m_btnEdit;
        private Button m_btnRemove;

        public event EventHandler DataChanged;

        public QueryRestrictionsEditor()
        {
            m_lvConditions = new ListView { Name = "lvConditions", View = View.Details, FullRowSelect = true, HideSelection = false };
            m_lvConditions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_lvConditions.Columns.Add("Field Name", 120);
            m_lvConditions.Columns.Add("Operator", 80);
            m_lvConditions.Columns.Add("Value", 100);
            m_lvConditions.Columns.Add("Op.", 40);
            m_lvConditions.SelectedIndexChanged += delegate { UpdateButtons(); };
            m_lvConditions.DoubleClick += delegate { if (m_lvConditions.SelectedIndices.Count == 1) EditCondition(); };
            m_btnAdd = new Button { Name = "btnAdd", Text = "&Add..." };
            m_btnEdit = new Button { Name = "btnEdit", Text = "&Edit..." };
            m_btnRemove = new Button { Name = "btnRemove", Text = "&Remove" };
            m_btnAdd.Click += delegate { AddCondition(); };
            m_btnEdit.Click += delegate { EditCondition(); };
            m_btnRemove.Click += delegate { RemoveConditions(); };
            Controls.AddRange(new Control[] { m_lvConditions, m_btnAdd, m_btnEdit, m_btnRemove });
            Size = new Size(350, 250);
            UpdateButtons();
        }

        /// <summary>The conditions being edited; callers may change the list and then call RefreshConditions.</summary>
        public List<FilterLine> ConditionsList
        {
            get { return m_conditions; }
            set
            {
                m_conditions = value ?? new List<FilterLine>();
                RefreshConditions();
            }
        }

        public bool IsChanged { get; set; }

        /// <summary>The message shown when the brackets do not balance; a default text when null.</summary>
        public string ValidateConditionsMessage { get; set; }

        public void RefreshConditions()
        {
            m_lvConditions.BeginUpdate();
            m_lvConditions.Items.Clear();
            for (int i = 0; i < m_conditions.Count; i++)
            {
                FilterLine line = m_conditions[i];
                ListViewItem item = new ListViewItem(new string('(', line.OpenedBracketsCount) + line.FieldName);
                item.SubItems.Add(OperatorText(line));
                item.SubItems.Add(line.DisplayValue + new string(')', line.ClosedBracketsCount));
                item.SubItems.Add(i == m_conditions.Count - 1 ? "" : (line.LineLinkOperator == LineLinkOperator.Or ? "OR" : "AND"));
                m_lvConditions.Items.Add(item);
            }
            m_lvConditions.EndUpdate();
            UpdateButtons();
        }

        /// <summary>True when every bracket closes one opened on its own or an earlier line, and all close.</summary>
        public bool IsUIValid()
        {
            int open = 0;
            foreach (FilterLine line in m_conditions)
            {
                open += line.OpenedBracketsCount - line.ClosedBracketsCount;
                if (open < 0)
                {
                    break;
                }
            }
            if (open != 0)
            {
                MessageBox.Show(this, ValidateConditionsMessage ?? "The brackets of the conditions do not match.", "Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_lvConditions.Focus();
                return false;
            }
            return true;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The buttons stand in a column at the top right, beside the list, so that the hosts'
            // own buttons below or beside the editor's lower edge never cover them.
            int buttonsLeft = ClientSize.Width - 75;
            m_lvConditions.SetBounds(0, 0, Math.Max(0, buttonsLeft - 6), ClientSize.Height);
            m_btnAdd.SetBounds(buttonsLeft, 0, 75, 23);
            m_btnEdit.SetBounds(buttonsLeft, 29, 75, 23);
            m_btnRemove.SetBounds(buttonsLeft, 58, 75, 23);
        }

        private void AddCondition()
        {
            DialogQueryRestriction dialog = new DialogQueryRestriction(LogType.WindowsEvents, false);
            dialog.FilterLine = new FilterLine();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                m_conditions.Add(dialog.FilterLine);
                OnChanged();
            }
        }

        private void EditCondition()
        {
            if (m_lvConditions.SelectedIndices.Count == 0)
            {
                return;
            }
            int index = m_lvConditions.SelectedIndices[0];
            DialogQueryRestriction dialog = new DialogQueryRestriction(LogType.WindowsEvents, false);
            dialog.FilterLine = FiltersUtils.CloneFilterLine(m_conditions[index]);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                m_conditions[index] = dialog.FilterLine;
                OnChanged();
            }
        }

        private void RemoveConditions()
        {
            for (int i = m_lvConditions.SelectedIndices.Count - 1; i >= 0; i--)
            {
                m_conditions.RemoveAt(m_lvConditions.SelectedIndices[i]);
            }
            OnChanged();
        }

        private void OnChanged()
        {
            IsChanged = true;
            RefreshConditions();
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        private void UpdateButtons()
        {
            m_btnEdit.Enabled = m_lvConditions.SelectedIndices.Count == 1;
            m_btnRemove.Enabled = m_lvConditions.SelectedIndices.Count > 0;
        }

        private static string OperatorText(FilterLine line)
        {
            switch (line.FieldOperator)
            {
                case FieldOperator.Greater_Than:
                    return line.NotOperator ? "not greater than" : "greater than";
                case FieldOperator.Less_Than:
                    return line.NotOperator ? "not less than" : "less than";
                case FieldOperator.InTheList:
                    return line.NotOperator ? "not in the list" : "in the list";
                case FieldOperator.Like:
                    return line.NotOperator ? "not like" : "like";
                default:
                    return line.NotOperator ? "not equal" : "equal";
            }
        }
    }
}
