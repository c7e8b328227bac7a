using System;
using System.Windows.Forms;

namespace EnterpriseMaintenance
{
    /// <summary>
    /// The source and the destination storage of a copy, each the main one or another one given
    /// by folder and name, chosen with a SelectDLibDatabaseControl each.
    /// </summary>
    public partial class CopyDatabaseControl : UserControl
    {
        public CopyDatabaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when anything changes on either side.
        /// </summary>
        public event EventHandler DataChanged;

        public bool IsMainDBFromChecked
        {
            get { return selectDatabaseFrom.IsMainDatabaseChecked; }
            set { selectDatabaseFrom.IsMainDatabaseChecked = value; }
        }

        public bool IsOtherDBFromChecked
        {
            get { return selectDatabaseFrom.IsOtherDatabaseChecked; }
            set { selectDatabaseFrom.IsOtherDatabaseChecked = value; }
        }

        public string FromDatabasePath
        {
            get { return selectDatabaseFrom.FolderPath; }
            set { selectDatabaseFrom.FolderPath = value; }
        }

        public string FromDatabaseName
        {
            get { return selectDatabaseFrom.DatabaseName; }
            set { selectDatabaseFrom.DatabaseName = value; }
        }

        public bool IsMainDBToChecked
        {
            get { return selectDatabaseTo.IsMainDatabaseChecked; }
            set { selectDatabaseTo.IsMainDatabaseChecked = value; }
        }

        public bool IsOtherDBToChecked
        {
            get { return selectDatabaseTo.IsOtherDatabaseChecked; }
            set { selectDatabaseTo.IsOtherDatabaseChecked = value; }
        }

        public string ToDatabasePath
        {
            get { return selectDatabaseTo.FolderPath; }
            set { selectDatabaseTo.FolderPath = value; }
        }

        public string ToDatabaseName
        {
            get { return selectDatabaseTo.DatabaseName; }
            set { selectDatabaseTo.DatabaseName = value; }
        }

        /// <summary>
        /// Checks the source folder and name, showing a warning for the first fault.
        /// </summary>
        public bool IsValidDatabaseControlFrom
        {
            get { return selectDatabaseFrom.IsValid(); }
        }

        /// <summary>
        /// Checks the destination folder and name, showing a warning for the first fault.
        /// </summary>
        public bool IsValidDatabaseControlTo
        {
            get { return selectDatabaseTo.IsValid(); }
        }

        private void selectDatabase_DataChanged(object sender, EventArgs e)
        {
            if (DataChanged != null)
                DataChanged(this, null);
        }
    }
}
