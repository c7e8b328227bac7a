using System.Windows.Forms;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// Lets the user choose the main or the backup database as the source of the events.
    /// </summary>
    public partial class SelectDatabaseControl : UserControl
    {
        public SelectDatabaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True for the main database, false for the backup database.
        /// </summary>
        public bool IsDatabaseMain
        {
            get { return rbMainDatabase.Checked; }
        }
    }
}
