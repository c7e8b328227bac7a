// Stand-in for the UI library's LogsCheckTreeView: the Windows event logs known to the database structure,
// one check box each. The logs are loaded when the control is created, then AfterLoading is raised;
// CheckedLogsIds and CheckedLogs read and set the checked logs by id and by name.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using selmcrmi.DbStructure;

namespace CommonUtils
{
    public class LogsCheckTreeView : TreeView
    {
        List<Guid> m_checkedIds = new List<Guid>();
        List<string> m_checkedNames = new List<string>();
        bool m_loaded;
        bool m_showContextMenu;

        public event EventHandler AfterLoading;

        public LogsCheckTreeView()
        {
            CheckBoxes = true;
        }

        public bool ShowContextMenu
        {
            get { return m_showContextMenu; }
            set
            {
                m_showContextMenu = value;
                if (value && ContextMenuStrip == null)
                {
                    ContextMenuStrip = new ContextMenuStrip();
                    ContextMenuStrip.Items.Add("Select all", null, delegate { CheckAll(true); });
                    ContextMenuStrip.Items.Add("Clear all", null, delegate { CheckAll(false); });
                }
                else if (!value)
                    ContextMenuStrip = null;
            }
        }

        public List<Guid> CheckedLogsIds
        {
            get
            {
                if (!m_loaded)
                    return new List<Guid>(m_checkedIds);
                List<Guid> ids = new List<Guid>();
                foreach (TreeNode node in Nodes)
                {
                    if (node.Checked)
                        ids.Add((Guid)node.Tag);
                }
                return ids;
            }
            set
            {
                m_checkedIds = value != null ? new List<Guid>(value) : new List<Guid>();
                m_checkedNames = new List<string>();
                if (m_loaded)
                {
                    foreach (TreeNode node in Nodes)
                        node.Checked = m_checkedIds.Contains((Guid)node.Tag);
                }
            }
        }

        public List<string> CheckedLogs
        {
            get
            {
                if (!m_loaded)
                    return new List<string>(m_checkedNames);
                List<string> names = new List<string>();
                foreach (TreeNode node in Nodes)
                {
                    if (node.Checked)
                        names.Add(node.Text);
                }
                return names;
            }
            set
            {
                m_checkedNames = value != null ? new List<string>(value) : new List<string>();
                if (m_loaded)
                {
                    foreach (TreeNode node in Nodes)
                        node.Checked = m_checkedNames.Contains(node.Text);
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (m_loaded)
                return;
            BeginUpdate();
            foreach (LogTableInfo log in DbStructureInfo.GetLogTablesInfo(LogType.WindowsEvents))
            {
                TreeNode node = Nodes.Add(log.Name);
                node.Tag = log.Id;
                node.Checked = m_checkedIds.Contains(log.Id) || m_checkedNames.Contains(log.Name);
            }
            EndUpdate();
            m_loaded = true;
            if (AfterLoading != null)
                AfterLoading(this, EventArgs.Empty);
        }

        void CheckAll(bool value)
        {
            foreach (TreeNode node in Nodes)
                node.Checked = value;
        }
    }
}
