using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// UserControl that allows the user to enter and test the SQL Server
    /// database settings (server, database, table and authentication).
    /// </summary>
    public partial class DatabaseSettings : UserControl
    {
        #region Public Events

        /// <summary>
        /// Event that notifies when the testing for database connection has halted/finished.
        /// </summary>
        public event EventHandler ConnectionTestFinished;

        /// <summary>
        /// Event that notifies when the testing for database connection has started.
        /// </summary>
        public event EventHandler ConnectionTestStarted;

        /// <summary>
        /// Even that notifies when a database field has changed.
        /// </summary>
        public event EventHandler DataChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the database to use.
        /// </summary>
        /// <value>The name of the database to use.</value>
        public string DataBaseName
        {
            // The getters trim the text, but the setters store the value as given. Callers
            // therefore read back a trimmed value even after setting one with spaces.
            get { return textBoxDatabase.Text.Trim(); }
            set { textBoxDatabase.Text = value; }
        }

        /// <summary>
        /// Boolean that confirms if the connection has succeeded.
        /// </summary>
        public bool HasConnectionSucceeded { get; set; }

        /// <summary>
        /// Determines if "Use existing table" was performed 
        /// </summary>
        public bool HasUseExistingTable { get; set; }

        /// <summary>
        /// Determines if "Create new table" was performed 
        /// </summary>
        public bool HasUseNewTable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is SQL authentication].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is SQL authentication]; otherwise, <c>false</c>.
        /// </value>
        public bool IsSqlAuthentication
        {
            get { return radioButtonSQL.Checked; }
            set { radioButtonSQL.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is worker test connection ended].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is worker test connection ended]; otherwise, <c>false</c>.
        /// </value>
        public bool IsWorkerTestConnectionEnded { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            // Leading and trailing spaces are removed from the password before it goes into the
            // connection string.
            get { return textBoxPassword.Text.Trim(); }
            set { textBoxPassword.Text = value; }
        }

        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ServerName
        {
            get { return textBoxServer.Text.Trim(); }
            set { textBoxServer.Text = value; }
        }

        /// <summary>
        /// Gets or sets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public string TableName
        {
            get { return textBoxTableName.Text.Trim(); }
            set { textBoxTableName.Text = value; }
        }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get { return textBoxUserName.Text.Trim(); }
            set { textBoxUserName.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [was connection verified].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [was connection verified]; otherwise, <c>false</c>.
        /// </value>
        public bool WasConnectionVerified { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [was test connection aborted].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [was test connection aborted]; otherwise, <c>false</c>.
        /// </value>
        public bool WasTestConnectionAborted { get; set; }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseSettings"/> class.
        /// </summary>
        public DatabaseSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the worker that verifies the connection's testing result.
        /// </summary>
        /// <param name="displayConnectionSucceded">If set to <c>true</c> display connection result.</param>
        /// <param name="sender">The object that raises the event.</param>
        /// <param name="e">The arguments of the event.</param>
        public void RunWorker(bool displayConnectionSucceded, object sender, EventArgs e)
        {
            // A request made while a test is still running is ignored. The button stays disabled
            // until RunWorkerCompleted re-enables it.
            if (!backgroundWorkerTestConnection.IsBusy)
            {
                buttonTestConnection.Text = "Testing ...";
                buttonTestConnection.Enabled = false;
                IsWorkerTestConnectionEnded = false;
                OnDatabaseTestingStarted(sender, e);
                // The flag is boxed as the worker argument, and DoWork unboxes it with
                // (bool)e.Argument, so it must remain a bool.
                backgroundWorkerTestConnection.RunWorkerAsync(displayConnectionSucceded);
            }
        }

        /// <summary>
        /// Verifies the connection and creates the database if needed,
        /// or tells the user if settings are incorrect.
        /// </summary>
        public bool TestConnection()
        {
            try
            {
                using (var connection = new SqlConnection(SQLConnectionString))
                {
                    connection.Open();

                    if (!CheckSQLVersion(connection.ServerVersion))
                    {
                        MsgBox.Show(this,
                                       Properties.Resources.SQLVersionNotSupported,
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation);
                        textBoxServer.Focus();
                        textBoxServer.SelectionStart = 0;
                        textBoxServer.SelectionLength = textBoxServer.Text.Length;
                        WasTestConnectionAborted = true;
                        return false;
                    }

                    if (!DoesDataBaseExist(connection))
                    {
                        if (MsgBox.Show(this,
                                           string.Format(
                                               Properties.Resources.SQLDataBaseDoeNotExists,
                                               DataBaseName),
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            if (!CreateDatabase(connection))
                            {
                                WasTestConnectionAborted = true;
                                MsgBox.Show(this,
                                              string.Format(
                                                  Properties.Resources.SQLCreateDatabaseFailed,
                                                  DataBaseName),
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                        else
                        {
                            WasTestConnectionAborted = true;
                            textBoxDatabase.Focus();
                            textBoxDatabase.SelectionStart = 0;
                            textBoxDatabase.SelectionLength = textBoxDatabase.Text.Length;
                            return false;
                        }
                    }

                    // This must follow the existence check or creation, because ChangeDatabase on
                    // a missing database throws a SqlException. HasTabel resolves the table name
                    // in the current database, so it depends on this switch.
                    connection.ChangeDatabase(DataBaseName);

                    // HasUseExistingTable and HasUseNewTable make each table prompt appear once
                    // per table name. TextBoxTableName_TextChanged clears both, so a new name asks
                    // again.
                    if (HasTabel(connection))
                    {
                        // Answering No aborts the test and leaves HasUseExistingTable false, so
                        // the next test asks again. Answering Yes records the choice, and later
                        // tests pass without a prompt.
                        if (!HasUseExistingTable)
                        {
                            if (MsgBox.Show(this, string.Format(Properties.Resources.SQLTableExists, TableName, DataBaseName), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                            {
                                WasTestConnectionAborted = true;
                                textBoxTableName.Focus();
                                textBoxTableName.SelectionStart = 0;
                                textBoxTableName.SelectionLength = textBoxTableName.Text.Length;
                                return false;
                            }
                            HasUseExistingTable = true;
                        }
                    }
                    else if (!HasUseNewTable)
                    {
                        MsgBox.Show(this,
                                      string.Format(Properties.Resources.SQLTableDoesNotExist, TableName, DataBaseName),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk);
                        HasUseNewTable = true;
                    }
                }
            }
            catch (SqlException e)
            {
                WasTestConnectionAborted = true;
                LANDETROLog.LogException(e);
                MsgBox.Show(this,
                               string.Format(
                                   Properties.Resources.ConnectionFailed,
                                   e.Message),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception e)
            {
                WasTestConnectionAborted = true;
                LANDETROLog.LogException(e);
                MsgBox.Show(this,
                               Properties.Resources.SQLConnectionFailed,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the DB settings.
        /// </summary>
        public bool ValidateDBSettings()
        {
            // Writing the trimmed name back raises TextChanged only when the text actually
            // changes. In that case it clears WasConnectionVerified and raises DataChanged.
            textBoxDatabase.Text = DataBaseName;

            if (ServerName.Length == 0)
            {
                MsgBox.Show(this,
                               Properties.Resources.SQLServerEmpty,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
                textBoxServer.Focus();
                return false;
            }

            // These checks run in order, and the first failure focuses its field and returns
            // false. The password is never required, and the user name is required only for SQL
            // Server authentication.
            if (textBoxDatabase.Text.Length == 0)
            {
                MsgBox.Show(this,
                               Properties.Resources.DatabaseNameEmpty,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
                textBoxDatabase.Focus();
                return false;
            }

            if (TableName.Length == 0)
            {
                MsgBox.Show(this,
                               Properties.Resources.TableNameEmpty,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
                textBoxTableName.Focus();
                return false;
            }

            if (radioButtonSQL.Checked && UserName.Length == 0)
            {
                MsgBox.Show(this,
                               Properties.Resources.UserNameFieldEmpty,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
                textBoxUserName.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Gets the escaped name of the database.
        /// </summary>
        /// <value>The escaped name of the database.</value>
        private string EscapedDatabaseName
        {
            get
            {
                // Single quotes are doubled for a string literal. Underscore and percent are
                // bracketed so they match literally in a LIKE pattern. For example, my_db%1
                // becomes my[_]db[%]1.
                escapedDatabaseName = DataBaseName.Replace("'", "''");
                escapedDatabaseName = escapedDatabaseName.Replace("_", "[_]");
                escapedDatabaseName = escapedDatabaseName.Replace("%", "[%]");
                return escapedDatabaseName;
            }
        }

        /// <summary>
        /// Gets the name of the escaped table.
        /// </summary>
        /// <value>The name of the escaped table.</value>
        private string EscapedTableName
        {
            get
            {
                // This uses the same escaping as EscapedDatabaseName. For example, o'k_t becomes
                // o''k[_]t.
                escapedTableName = TableName.Replace("'", "''");
                escapedTableName = escapedTableName.Replace("_", "[_]");
                escapedTableName = escapedTableName.Replace("%", "[%]");
                return escapedTableName;
            }
        }

        /// <summary>
        /// Gets the SQL connection string.
        /// </summary>
        /// <value>The SQL connection string.</value>
        private string SQLConnectionString
        {
            get
            {
                // The connection always opens against master, so it succeeds before the target
                // database exists; the switch to the chosen database happens only after the
                // existence check or creation. With IntegratedSecurity true, SqlClient uses the
                // Windows login and ignores UserID and Password. ConnectTimeout is in seconds.
                var builder = new SqlConnectionStringBuilder
                                  {
                                      DataSource = ServerName,
                                      InitialCatalog = "master",
                                      IntegratedSecurity = radioButtonWindows.Checked,
                                      UserID = UserName,
                                      Password = Password,
                                      ConnectTimeout = 20
                                  };
                connectionString = builder.ConnectionString;
                return connectionString;
            }
        }

        #endregion

        #region Private Events

        /// <summary>
        /// Handles the Click event of the ButtonTestConnection control
        /// and runs the BackgroundWorker that verify the test result.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonTestConnection_Click(object sender, EventArgs e)
        {
            if (ValidateDBSettings())
            {
                RunWorker(true, sender, e);
            }
        }

        #endregion

        #region Private Methods

        private bool CheckSQLVersion(string version)
        {
            // ServerVersion has the form "major.minor.build", so only the first part is read. For
            // example, "10.50.1600" passes with major 10, and "9.00.5000" is rejected with major
            // 9. A non-numeric first part makes int.Parse throw, and TestConnection reports that
            // through its general catch.
            var tmp = version.Split('.');
            int mayor = int.Parse(tmp[0]);

            if (mayor < 10)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the database.
        /// </summary>
        /// <param name="connection">The connection.</param>
        private bool CreateDatabase(SqlConnection connection)
        {
            string script = string.Empty;
            // An empty name is logged and reported as a failure, and no script is run.
            if (string.IsNullOrEmpty(DataBaseName))
            {
                LANDETROLog.LogError("A database name must be provided");
                script = string.Empty;
                return false;
            }

            // Any closing bracket in the name is doubled so the name stays inside one quoted
            // identifier. For example, a]b becomes [a]]b].
            script = "CREATE DATABASE [" + DataBaseName.Replace("]", "]]") + "]";

            using (var command = new SqlCommand(script, connection))
            {
                try
                {
                    // A timeout of 0 removes the command time limit, because creating a database
                    // can take longer than the default.
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    LANDETROLog.LogError("Failed to create database {0} {1}", DataBaseName,e.Message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether [database exists] [the specified connection].
        /// </summary>
        /// <param name="connection">The connection.</param>
        private bool DoesDataBaseExist(SqlConnection connection)
        {
            bool dbExist;
            const string sqlQueryString = "SELECT database_id FROM sys.databases WHERE Name = @database";

            using (var cmd = new SqlCommand(sqlQueryString, connection))
            {
                cmd.Parameters.AddWithValue("@database", DataBaseName);
                try
                {
                    // If no row matches, ExecuteScalar returns null and the int cast throws; the
                    // catch turns that into false, so "not found" and "query failed" both read as
                    // missing. Any existing database has an id above zero, so a returned row
                    // always means true.
                    dbExist = (((int) cmd.ExecuteScalar()) > 0);
                }
                catch (Exception e)
                {
                    dbExist = false;
                    LANDETROLog.LogWarning("Database {0} does not exist: {1}", DataBaseName, e.Message);
                }
            }

            return dbExist;
        }

        /// <summary>
        /// Determines whether [has tabel] [the specified connection].
        /// </summary>
        /// <param name="connection">The connection.</param>
        private bool HasTabel(SqlConnection connection)
        {
            var has = 0;
            var exists = false;


            string sqlHasTable = "SELECT count(*) as IsExists FROM dbo.sysobjects where id = object_id(@table)";
            using (var command = new SqlCommand(sqlHasTable, connection))
            {
                // object_id gets a fully quoted dbo name, with any closing brackets doubled as in
                // CreateDatabase. Because sysobjects ids are unique, the count is 0 or 1.
                // Exceptions from this query are not caught here and reach the catch blocks in
                // TestConnection.
                command.Parameters.AddWithValue("@table", "[dbo].[" + TableName.Replace("]", "]]") + "]");
                has = (int) command.ExecuteScalar();
                if (has == 1)
                {
                    exists = true;
                }
                else if (has == 0)
                {
                    exists = false;
                }
            }

            return exists;
        }

        /// <summary>
        /// Called when [change] event is executed, and launches DataChanged event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnChange(object sender, EventArgs e)
        {
            // Any edit makes an earlier test result stale. Callers therefore need to run the test
            // again before they rely on these settings.
            WasConnectionVerified = false;
            if (DataChanged != null)
            {
                DataChanged(this, null);
            }
        }

        /// <summary>
        /// Called when [database testing finished] event is executed,
        /// and launches ConnectionTestFinished event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnDatabaseTestingFinished(object sender, EventArgs e)
        {
            if (ConnectionTestFinished != null)
            {
                ConnectionTestFinished(this, null);
            }
        }

        /// <summary>
        /// Called when [database testing started] event is executed,
        /// and launches ConnectionTestStarted event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnDatabaseTestingStarted(object sender, EventArgs e)
        {
            if (ConnectionTestStarted != null)
            {
                ConnectionTestStarted(this, null);
            }
        }

        /// <summary>
        /// Called when [DoWork] event occurs in BackgroundWorkerTestConnection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void BackgroundWorkerTestConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            // TestConnection reads the fields and asks its questions, so it runs on the control's
            // thread.
            HasConnectionSucceeded = (bool)Invoke(new Func<bool>(TestConnection));
            // This flag means a test ran, not that it passed; HasConnectionSucceeded holds the
            // result. Any later field edit clears it again through OnChange.
            WasConnectionVerified = true;

            // The success message appears only when the caller asked for it. The Test connection
            // button always passes true.
            if (HasConnectionSucceeded && (bool) e.Argument)
            {
                Invoke((MethodInvoker)(() => MsgBox.Show(this, string.Format(Properties.Resources.SQLConnectionSucceded, ServerName),
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
            }
        }

        /// <summary>
        /// Called when [run worker completed] event occurs in BackgroundWorkerTestConnection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void BackgroundWorkerTestConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Listeners are told the test finished before the button is re-enabled and
            // IsWorkerTestConnectionEnded is set.
            OnDatabaseTestingFinished(sender, e);
            buttonTestConnection.Text = "Test &connection";
            buttonTestConnection.Enabled = true;
            IsWorkerTestConnectionEnded = true;
        }

        /// <summary>
        /// Called when [checked changed] is executed in radioButtonSQL.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RadioButtonSQL_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button unchecks the other, and each raises CheckedChanged. As a
            // result, a switch of authentication mode raises DataChanged twice.
            OnChange(sender, e);
            textBoxUserName.Enabled = radioButtonSQL.Checked;
            textBoxPassword.Enabled = radioButtonSQL.Checked;
            labelUser.Enabled = radioButtonSQL.Checked;
            labelPassword.Enabled = radioButtonSQL.Checked;

            // The login fields are made read-only as well as disabled while Windows authentication
            // is selected.
            textBoxUserName.ReadOnly = !radioButtonSQL.Checked;
            textBoxPassword.ReadOnly = !radioButtonSQL.Checked;
        }

        /// <summary>
        /// Called when [checked changed] is executed in radioButtonWindows.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RadioButtonWindows_CheckedChanged(object sender, EventArgs e)
        {
            OnChange(sender, e);
        }

        /// <summary>
        /// Called when [text changed] is executed in textBoxDatabase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxDatabase_TextChanged(object sender, EventArgs e)
        {
            OnChange(sender, e);
        }

        /// <summary>
        /// Called when [text changed] is executed in textBoxPassword.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxPassword_TextChanged(object sender, EventArgs e)
        {
            OnChange(sender, e);
        }

        /// <summary>
        /// Called when [text changed] is executed in textBoxServer.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxServer_TextChanged(object sender, EventArgs e)
        {
            OnChange(sender, e);
        }

        /// <summary>
        /// Called when [text changed] is executed in textBoxTableName.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxTableName_TextChanged(object sender, EventArgs e)
        {
            OnChange(sender, e);
            // A new table name invalidates the earlier "use existing" or "new table" decision, so
            // the next test prompts again.
            HasUseExistingTable = false;
            HasUseNewTable = false;
        }

        /// <summary>
        /// Called when [text changed] is executed in textBoxUserName.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxUserName_TextChanged(object sender, EventArgs e)
        {
            OnChange(sender, e);
        }

        #endregion

        private string escapedDatabaseName = string.Empty;
        private string escapedTableName = string.Empty;
        private string connectionString = string.Empty;
    }
}
