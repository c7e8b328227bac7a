using System;
using System.Windows.Forms;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// The folder the export files are written to, and the age of the events to export.
    /// </summary>
    public partial class ExportToFileControl : UserControl
    {
        public ExportToFileControl()
        {
            InitializeComponent();
        }

        public string FolderPath
        {
            get { return edFolder.Text.Trim(); }
            set { edFolder.Text = value; }
        }

        /// <summary>
        /// Period in hours, kept by the embedded period control.
        /// </summary>
        public int Hours
        {
            get { return maintenancePeriodControl.Hours; }
            set { maintenancePeriodControl.Hours = value; }
        }

        /// <summary>
        /// The folder must be given, then the period must be valid. Shows a warning and focuses
        /// the field at fault.
        /// </summary>
        public bool ValidateData()
        {
            if (FolderPath.Length == 0)
            {
                MsgBox.Show(this, Resources.DirectoryIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edFolder.Focus();
                return false;
            }
            return maintenancePeriodControl.ValidateData();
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
