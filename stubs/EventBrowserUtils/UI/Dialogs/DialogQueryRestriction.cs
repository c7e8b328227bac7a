// Stand-in for the event-browser library's DialogQueryRestriction: a small dialog that edits one
// filter line (field, operator, NOT, value, AND/OR) and writes it back to FilterLine on OK.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EventBrowserUtils.Settings;
using selmcrmi.DbStructure;
using selmcrmi.FiltersSettings;

namespace EventBrowserUtils.UI.Dialogs
{
    public class DialogQueryRestriction : Form
    {
        private static readonly string[] s_operatorNames = { "Equal", "Greater than", "Less than", "In the list", "Like" };

        private static readonly Dictionary<LogType, string[]> s_fields = new Dictionary<LogType, string[]>
        {
            { LogType.WindowsEvents, new[] { "date", "event_id", "event_type", "source", "category", "user_name", "computer", "refers_admin", "description" } },
            { LogType.W3CEx, new[] { "date", "client_ip", "user_name", "server_ip", "method", "uri_stem", "uri_query", "status", "user_agent" } },
            { LogType.Syslog, new[] { "date", "computer", "process", "facility", "severity", "message" } },
            { LogType.SnmpTrap, new[] { "date", "computer", "community", "enterprise", "generic_type", "specific_type", "message" } },
            { LogType.SQLServer, new[] { "date", "computer", "instance", "database", "user_name", "action", "statement" } },
            { LogType.OracleAudit, new[] { "date", "computer", "instance", "user_name", "action", "object_name", "statement" } }
        };

        private readonly LogType m_logType;
        private readonly bool m_hasExtendedGroup;
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();
        private ComboBox m_cbField;
        private ComboBox m_cbOperator;
        private CheckBox m_chkNot;
        private ComboBox m_cbValue;
        private RadioButton m_rbAnd;
        private RadioButton m_rbOr;
        private Button m_btnOK;
        private Button m_btnCancel;

        public DialogQueryRestriction(LogType logType, bool hasExtendedGroup)
        {
            m_logType = logType;
            m_hasExtendedGroup = hasExtendedGroup;
            InitializeComponent();
        }

        public IDbValues DbValues { get; set; }
        public IExtendedGroup ExtendedGroup { get; set; }
        public FilterLine FilterLine { get; set; }

        private void InitializeComponent()
        {
            Text = "Condition";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 190);

            m_cbField = new ComboBox { Name = "cbField", Location = new Point(90, 12), Size = new Size(255, 21) };
            m_cbOperator = new ComboBox { Name = "cbOperator", Location = new Point(90, 42), Size = new Size(170, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            m_chkNot = new CheckBox { Name = "chkNot", Text = "NOT", Location = new Point(275, 42), Size = new Size(70, 21) };
            m_cbValue = new ComboBox { Name = "cbValue", Location = new Point(90, 72), Size = new Size(255, 21) };
            m_rbAnd = new RadioButton { Name = "rbAnd", Text = "AND", Location = new Point(90, 104), Size = new Size(60, 21), Checked = true };
            m_rbOr = new RadioButton { Name = "rbOr", Text = "OR", Location = new Point(160, 104), Size = new Size(60, 21) };
            m_btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(189, 152), Size = new Size(75, 23) };
            m_btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(270, 152), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            m_cbOperator.Items.AddRange(s_operatorNames);
            m_cbField.TextChanged += delegate { LoadValues(); };
            m_btnOK.Click += btnOK_Click;

            Controls.Add(new Label { Text = "&Field:", Location = new Point(12, 15), Size = new Size(75, 18) });
            Controls.Add(new Label { Text = "&Operator:", Location = new Point(12, 45), Size = new Size(75, 18) });
            Controls.Add(new Label { Text = "&Value:", Location = new Point(12, 75), Size = new Size(75, 18) });
            Controls.Add(new Label { Text = "Next line:", Location = new Point(12, 106), Size = new Size(75, 18) });
            Controls.AddRange(new Control[] { m_cbField, m_cbOperator, m_chkNot, m_cbValue, m_rbAnd, m_rbOr, m_btnOK, m_btnCancel });
            AcceptButton = m_btnOK;
            CancelButton = m_btnCancel;
            Load += DialogQueryRestriction_Load;
        }

        private void DialogQueryRestriction_Load(object sender, EventArgs e)
        {
            if (FilterLine == null)
            {
                FilterLine = new FilterLine();
            }
            string[] known;
            if (s_fields.TryGetValue(m_logType, out known))
            {
                m_cbField.Items.AddRange(known);
            }
            if (DbValues != null)
            {
                foreach (string field in DbValues.Fields)
                {
                    m_cbField.Items.Add(field);
                }
            }
            if (m_hasExtendedGroup && ExtendedGroup != null)
            {
                foreach (ExtTag tag in ExtendedGroup.GetExtendedGroup(true, true, true))
                {
                    m_cbField.Items.Add(tag.Name);
                }
            }
            m_cbField.Text = FilterLine.FieldName ?? "";
            m_cbOperator.SelectedIndex = (int)FilterLine.FieldOperator;
            m_chkNot.Checked = FilterLine.NotOperator;
            LoadValues();
            m_cbValue.Text = FilterLine.DisplayValue ?? "";
            m_rbOr.Checked = FilterLine.LineLinkOperator == LineLinkOperator.Or;
            m_rbAnd.Checked = !m_rbOr.Checked;
        }

        /// <summary>The known values of the chosen field, shown by their text.</summary>
        private void LoadValues()
        {
            m_values.Clear();
            m_cbValue.Items.Clear();
            if (DbValues != null && m_cbField.Text.Length > 0)
            {
                foreach (KeyValuePair<string, string> pair in DbValues.GetDbValues(m_cbField.Text))
                {
                    m_values[pair.Value] = pair.Key;
                    m_cbValue.Items.Add(pair.Value);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_cbField.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please specify the field.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_cbField.Focus();
                return;
            }
            string value;
            FilterLine.FieldName = m_cbField.Text.Trim();
            FilterLine.FieldOperator = (FieldOperator)m_cbOperator.SelectedIndex;
            FilterLine.NotOperator = m_chkNot.Checked;
            FilterLine.StringValue = m_values.TryGetValue(m_cbValue.Text, out value) ? value : m_cbValue.Text;
            FilterLine.DisplayValue = m_cbValue.Text;
            FilterLine.LineLinkOperator = m_rbOr.Checked ? LineLinkOperator.Or : LineLinkOperator.And;
            DialogResult = DialogResult.OK;
        }
    }
}
