/*
 * Edits the settings for moving events out of the main database: where they go (the backup
 * database or a named database on the same server), how old they must be (taken from the embedded
 * period control), optional automatic rollover limits and an optional size threshold for running
 * the move. Public properties map each setting onto the child controls and convert sizes between
 * megabytes and a value/unit pair. Every edit handler raises DataChanged. Check box and radio
 * button handlers also re-run UpdateState, so dependent inputs are enabled only when their option
 * is on. The host calls ValidateData before saving, and it queries the SQL Server version last.
 */
using System;
using System.Windows.Forms;

using System.Security.Principal;
using DbMaintenanceDataProtocols;

using System.ServiceProcess;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
	public partial class ExportToDatabaseControl : UserControl
	{
		public int Hours
		{
			get
			{
				return maintenancePeriodControl.Hours;
			}
			set
			{
				maintenancePeriodControl.Hours = value;
			}
		}

		/// <summary>
		/// Sets both radio buttons explicitly, because assigning false to the backup button alone
		/// would leave neither button checked.
		/// </summary>
		public bool ExportToBackupDatabase
		{
			get
			{
				return rbBackupDatabase.Checked;
			}
			set
			{
				rbBackupDatabase.Checked = value;
				rbOtherDatabase.Checked = !value;
			}
		}
        public bool AutoRolloverDB
        {
            get
            {
                return chkAuoRolloverDB.Checked;
            }
            set
            {
                chkAuoRolloverDB.Checked = value;
            }
        }
        /// <summary>
        /// Size in megabytes; unit index 0 means Mb and 1 means Gb. For example, 5 with Gb selected
        /// reads as 5120. Setting 2048 stores 2 with Gb, which reads back as 2048, and values below
        /// 1024 are stored as Mb unchanged.
        /// </summary>
        public int MaxDbSize
        {
            get
            {                
                return (int)numericDbSize.Value * (cbDbSizeType.SelectedIndex == 0 ? 1 : 1024);                 
            }
            set
            {
                if (value >= 1024)
                {
                    int _tneval = value / 1024;
                    numericDbSize.Value = _tneval;
                    cbDbSizeType.SelectedIndex  = 1;                    
                }
                else
                {
                    numericDbSize.Value = value;
                    cbDbSizeType.SelectedIndex = 0;
                }                
            }
        }
        /// <summary>
        /// Number of databases kept when rolling over. No Maximum is set on this up-down control,
        /// so its default range of 0 to 100 applies, and assigning a value outside that range
        /// throws.
        /// </summary>
        public int MaxDBNo
        {
            get
            {
                return (int)numericNoDB.Value;                
            }
            set
            {
                numericNoDB.Value = value;                 
            }
        }
        public bool RunJobOnly
        {
            get
            {
                return chkBoxRunJob.Checked;
            }
            set
            {
                chkBoxRunJob.Checked = value;
            }
        }
        /// <summary>
        /// Uses the same megabyte conversion as MaxDbSize, except that exactly 1024 stays as 1024
        /// Mb. Only values above 1024 switch to Gb, so 3072 becomes 3 with Gb.
        /// </summary>
        public int MainDbSize
        {
            get
            {
                int value = (int)numericMainDbSize.Value * (cbMainDBSizeType.SelectedIndex == 0 ? 1 : 1024);
                return value;
            }
            set
            {
                if (value > 1024)
                {
                    int _tneval = value / 1024;
                    numericMainDbSize.Value = _tneval;
                    cbMainDBSizeType.SelectedIndex = 1;
                }
                else
                {
                    numericMainDbSize.Value = value;
                    cbMainDBSizeType.SelectedIndex = 0;
                }
            }
        }
		private Label label1;
		private TextBox edDatabase;
		private RadioButton rbBackupDatabase;
		private RadioButton rbOtherDatabase;
		private MaintenancePeriodControl maintenancePeriodControl;
		private CheckBox chkAuoRolloverDB;
        private Label lblMaxDbSize;
        private Label lblMaxDbNo;
        private ComboBox cbDbSizeType;
        private NumericUpDown numericDbSize;
        private NumericUpDown numericNoDB;
        private LinkLabel lnkTellMeMore;
        private CheckBox chkBoxRunJob;
        private NumericUpDown numericMainDbSize;
        private ComboBox cbMainDBSizeType;
        private Panel pnlMaxDB;
        private Panel pnlMainDB;
		
		public ExportToDatabaseControl()
		{
			
			InitializeComponent();
			
		}
		
		/// <summary>
		/// Trimmed on read, so a name made only of spaces counts as empty in ValidateData.
		/// </summary>
		public string DatabaseName
		{
			get
			{
                return edDatabase.Text.Trim();
			}
			set
			{
				edDatabase.Text = value;
			}
		}
		
		/// <summary>
		/// Applies the enabled states once the designer defaults, such as the checked backup
		/// button, are in place.
		/// </summary>
		void ExportToDatabaseControl_Load(object sender, EventArgs e)
		{
			UpdateState();			
		}
		
		/// <summary>
		/// Raised with null event data on every edit, so the host can tell that the settings
		/// changed.
		/// </summary>
		public event EventHandler DataChanged;
		
		/// <summary>
		/// Keeps each dependent input usable only while its option is on: the name box for another
		/// database, the rollover limits panel for automatic rollover, and the size panel for
		/// running the job.
		/// </summary>
		private void UpdateState() 
		{			
			edDatabase.Enabled = rbOtherDatabase.Checked;
            pnlMaxDB.Enabled = chkAuoRolloverDB.Checked;
            pnlMainDB.Enabled = chkBoxRunJob.Checked;
		}
		
		/// <summary>
		/// Returns false at the first failure, after showing a warning and focusing the offending
		/// input. A named database must be non-empty and must differ from the main database name,
		/// ignoring case; the period control then validates itself. Rollover needs a size and a
		/// count of at least 1, and the run-job option needs a size of at least 1. The server
		/// version query comes last, so it runs only after every local check has passed.
		/// </summary>
		public bool ValidateData() 
		{
			if ( rbOtherDatabase.Checked && DatabaseName.Length == 0 ) {
				MsgBox.Show(Resources.InvalidDatabaseName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				edDatabase.Focus();
				return false;
			}
            if (rbOtherDatabase.Checked && string.Compare(DatabaseName,EntMaintenancePage.MainDatabaseName,true) == 0)
            {
                MsgBox.Show(Resources.InvalidDatabaseNameDestination, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edDatabase.Focus();
                return false;
            }
            if (maintenancePeriodControl.ValidateData() == false)
            {                
                return false;
            }
            if (chkAuoRolloverDB.Checked && numericDbSize.Value < 1)
            {
                MsgBox.Show(Resources.MsgInvalidSize, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                numericDbSize.Focus();
                return false;
            }

            if (chkAuoRolloverDB.Checked && numericNoDB.Value < 1)
            {
                MsgBox.Show(Resources.MsgInvalidSize, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                numericNoDB.Focus();
                return false;
            }
            if (chkBoxRunJob.Checked && numericMainDbSize.Value < 1)
            {
                MsgBox.Show(Resources.MsgInvalidSize, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                numericMainDbSize.Focus();
                return false;
            }
            if (cbDbSizeType.SelectedIndex == 0 && numericDbSize.Value > 1024)
            {
                MsgBox.Show("Value can't be bigger than 1024 MB!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                numericDbSize.Focus();
                return false;
            }
            if (cbMainDBSizeType.SelectedIndex == 0 && numericMainDbSize.Value > 1024)
            {
                MsgBox.Show("Value can't be bigger than 1024 MB!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                numericMainDbSize.Focus();
                return false;
            }

            if (chkAuoRolloverDB.Checked)
            {
                if (CheckSqlVersion() == false)
                {
                    chkAuoRolloverDB.Focus();
                    return false;
                }
            }
			return true;
		}
        /// <summary>
        /// Builds the version request from the main database connection, sends it through the
        /// plugin and casts the reply to GetSqlServerVersionReturn.
        /// </summary>
        private GetSqlServerVersionReturn GetSqlVersion(DbMaintenancePlugin.DbMaintenancePlugin plugin, 
            MaintenanceDPBase dbCheckSql,bool isBackup)
        {
            return plugin.ProcessData("GetSQLServerVersion", GetVersionDataBaseObject(), true, "dbConfig", false) as GetSqlServerVersionReturn;
        }
        /// <summary>
        /// Copies the server, database name, user name, password and authentication type of the
        /// main database connection. Windows authentication is used when the connection uses it;
        /// otherwise SQL authentication is used.
        /// </summary>
        private GetSQLServerVersion GetVersionDataBaseObject()
        {
            GetSQLServerVersion objSQLServerVersion = new GetSQLServerVersion();

            selmcrmi.DbConnections.DbConnInfo dbInfo =
                     selmcrmi.DbConnections.DbConnsMgr.MainDatabaseConnection;

            objSQLServerVersion.AuthenticationType = (dbInfo.UseWinAuth ? AuthenticationType.Windows : AuthenticationType.SQL);
            objSQLServerVersion.DatabaseName = dbInfo.DbName;
            objSQLServerVersion.Password = dbInfo.Password;
            objSQLServerVersion.ServerName = dbInfo.Server;
            objSQLServerVersion.UserName = dbInfo.UserName;

            return objSQLServerVersion;
        }        
        /// <summary>
        /// Creates a plugin for this single query and shows a warning when the server reports that
        /// rollover is not supported.
        /// </summary>
        private bool CheckSqlVersion()
        {
            DbMaintenancePlugin.DbMaintenancePlugin plugin = new DbMaintenancePlugin.DbMaintenancePlugin();
            GetSqlServerVersionReturn result = GetSqlVersion(plugin, GetVersionDataBaseObject(), false);

            if (result.Supported == false)
            {
                MsgBox.Show("Autorollover is not supported for this version of Microsoft SQL Server!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);                
                return false;
            }            
            return true;
        }
		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		void OnChange() 
		{
			if (DataChanged != null)
				DataChanged(this, null);
		}
		
		void edDatabase_TextChanged(object sender, EventArgs e)
		{
			OnChange();
		}
		
		/// <summary>
		/// Moving the selection fires both radio handlers, because one button unchecks and the
		/// other checks. Each handler raises DataChanged and refreshes the enabled states.
		/// </summary>
		void rbBackupDatabase_CheckedChanged(object sender, EventArgs e)
		{
			OnChange();
			UpdateState();
		}
		
		void rbOtherDatabase_CheckedChanged(object sender, EventArgs e)
		{
			OnChange();
			UpdateState();
		}
		
		void maintenancePeriodControl_DataChanged(object sender, EventArgs e)
		{
			OnChange();
		}

        private void numericDbSize_ValueChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void chkAuoRolloverDB_CheckedChanged(object sender, EventArgs e)
        {
            OnChange();
            UpdateState();
        }

        private void chkBoxRunJob_CheckedChanged(object sender, EventArgs e)
        {
            OnChange();
            UpdateState();
        }

        private void cbDbSizeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void numericNoDB_ValueChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void numericMainDbSize_ValueChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void cbMainDBSizeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        /// <summary>
        /// Shows the help text from resources in an information box.
        /// </summary>
        private void lnkTellMeMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MsgBox.Show(Resources.LnkTellMeMore, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }		
	}
    
}
