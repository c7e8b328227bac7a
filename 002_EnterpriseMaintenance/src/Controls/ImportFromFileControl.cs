using System;
using System.IO;
using System.Windows.Forms;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// Lets the user import from the main file storage backend or from the export files in a
    /// folder. The folder fields are enabled only while the folder option is selected.
    /// </summary>
    public partial class ImportFromFileControl : UserControl
    {
        public ImportFromFileControl()
        {
            InitializeComponent();
        }

        public bool IsMainFileBackendSelected
        {
            get { return rbMainFileBackend.Checked; }
            set
            {
                rbMainFileBackend.Checked = value;
                rbOtherFolder.Checked = !value;
            }
        }

        public bool IsOtherFolderSelected
        {
            get { return rbOtherFolder.Checked; }
            set
            {
                rbOtherFolder.Checked = value;
                rbMainFileBackend.Checked = !value;
            }
        }

        public string FolderPath
        {
            get { return edFolder.Text.Trim(); }
            set { edFolder.Text = value; }
        }

        /// <summary>
        /// For the folder option, the folder must be given and must exist. Shows a warning and
        /// focuses the folder field.
        /// </summary>
        public bool ValidateData()
        {
            if (!rbOtherFolder.Checked)
                return true;
            if (FolderPath.Length == 0)
            {
                MsgBox.Show(this, Resources.DirectoryIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edFolder.Focus();
                return false;
            }
            if (!Directory.Exists(FolderPath))
            {
                MsgBox.Show(this, Resources.DirectoryDontExist, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edFolder.Focus();
                return false;
            }
            return true;
        }

        private void UpdateState()
        {
            edFolder.Enabled = rbOtherFolder.Checked;
            btnBrowse.Enabled = rbOtherFolder.Checked;
        }

        private void ImportFromFileControl_Load(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void rbOtherFolder_CheckedChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = FolderPath;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                edFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
}
