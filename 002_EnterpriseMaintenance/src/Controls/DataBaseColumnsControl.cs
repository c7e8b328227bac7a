using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUtils;
using DLib.v2;
using DLibConnector;
using EnterpriseMaintenance.Properties;
using MSSqlConnector;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    ///     Users control that allows look up and select columns from database to export to SQL server.
    /// </summary>
    public partial class DataBaseColumnsControl : UserControl
    {
        /// <summary>
        /// This is the buffer returned by GetAllCheckedColumns. It is reused on every read.
        /// </summary>
        private readonly List<string> checkedColumns = new List<string>();
        /// <summary>
        /// These names are listed unchecked and sorted, after the checked group.
        /// </summary>
        private readonly List<string> dynamicColumns = new List<string>();

        /// <summary>
        /// These names are held checked by ListViewColumns_ItemCheck.
        /// </summary>
        private readonly List<string> standardColumns = new List<string>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBaseColumnsControl" /> class.
        /// </summary>
        public DataBaseColumnsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Gets or sets a value indicating whether columns are loaded in list view.
        /// </summary>
        /// <value><c>true</c> if are loaded; otherwise, <c>false</c>.</value>
        public bool AreColumnsLoaded { get; set; }

        /// <summary>
        ///     Gets the columns that are checked in list view.
        /// </summary>
        /// <value>The checked columns.</value>
        public List<string> GetAllCheckedColumns
        {
            get
            {
                // The returned list is this control's own field, cleared and refilled on every
                // read, so a list obtained earlier changes with the next read. With export all on,
                // it holds every listed name whatever its check state.
                checkedColumns.Clear();
                if (IsExportAllColumnsChecked == false)
                {
                    foreach (ListViewItem item in ListViewColumns.CheckedItems)
                    {
                        checkedColumns.Add(item.Text);
                    }
                }
                else
                {
                    foreach (ListViewItem item in ListViewColumns.Items)
                    {
                        checkedColumns.Add(item.Text);
                    }
                }

                return checkedColumns;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether check box for export all columns is checked.
        /// </summary>
        /// <value><c>true</c> if export all columns is checked; otherwise, <c>false</c>.</value>
        public bool IsExportAllColumnsChecked
        {
            get { return CheckBoxAllColumns.Checked; }
            // Setting this raises CheckedChanged, which toggles the list and raises DataChanged.
            set { CheckBoxAllColumns.Checked = value; }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether check box for export descriptions is checked.
        /// </summary>
        /// <value><c>true</c> if export descriptions is checked; otherwise, <c>false</c>.</value>
        public bool IsExportDecriptionsChecked
        {
            get { return CheckBoxExportDescription.Checked; }
            // Setting this raises CheckedChanged and so DataChanged.
            set { CheckBoxExportDescription.Checked = value; }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether SQL use authentication.
        /// </summary>
        /// <value><c>true</c> if SQL use SQL user is checked; otherwise, <c>false</c>.</value>
        public bool IsSqlAuthentication { get; set; }

        /// <summary>
        ///     Gets or sets the name of the SQL database.
        /// </summary>
        /// <value>The name of the database.</value>
        public string SqlDataBaseName { get; set; }

        /// <summary>
        ///     Gets or sets the SQL password.
        /// </summary>
        /// <value>The SQL password.</value>
        public string SqlPassword { get; set; }

        /// <summary>
        ///     Gets or sets the name of the SQL server.
        /// </summary>
        /// <value>The name of the server.</value>
        public string SqlServerName { get; set; }

        /// <summary>
        ///     Gets or sets the name of the SQL database table.
        /// </summary>
        /// <value>The name of the database table.</value>
        public string SqlTableName { get; set; }

        /// <summary>
        ///     Gets or sets the SQL username.
        /// </summary>
        /// <value>The SQL username.</value>
        public string SqlUserName { get; set; }

        /// <summary>
        ///     Loads the columns from data base. Each column is processed. Standard columns are checked and can not be
        ///     modified. Dynamic columns are not checked, but can be if user wants it. Standard comes first in list view,
        ///     dynamic after.
        /// </summary>
        /// <param name="columns">The standard data base columns.</param>
        public void LoadColumnsCheckDefault(List<DColInfo> columns)
        {
            // These are cleared first so names from an earlier load no longer lock items.
            standardColumns.Clear();
            dynamicColumns.Clear();

            ListViewColumns.Items.Clear();
            ListViewColumns.BeginUpdate();

            var listWithChecked = new List<ListViewItem>();

            foreach (DColInfo c in columns)
            {
                var item = new ListViewItem();

                // Blank or whitespace-only names and "description id" are never listed. The same
                // name is also passed to ConvertColumnList in UpdateTable.
                if (String.IsNullOrEmpty(c.Name.Trim()) || c.Name == "description id") continue;
                item.Text = c.Name;
                if (c.Dynamic == false)
                {
                    item.Checked = true;
                    item.ForeColor = SystemColors.GrayText;
                    standardColumns.Add(c.Name);
                    listWithChecked.Add(item);
                }
                else
                {
                    dynamicColumns.Add(c.Name);
                }
            }

            // Checked items keep the order they had in columns. Only the unchecked rest is sorted,
            // so standard columns always come first.
            foreach (ListViewItem cItem in listWithChecked)
            {
                ListViewColumns.Items.AddRange(new[] {cItem});
            }

            dynamicColumns.Sort();
            foreach (string c in dynamicColumns)
            {
                ListViewColumns.Items.Add(c);
            }

            ListViewColumns.EndUpdate();
            ListViewColumns.Refresh();
            // This flag stops the Load handler from replacing this list with the defaults.
            AreColumnsLoaded = true;
        }

        /// <summary>
        ///     Loads the columns from data base and checks from list. Each column is processed. The one that is on list are
        ///     checked, the ones that are not are added in list, but not checked. Standard columns can not be modified.
        /// </summary>
        /// <param name="columns">All data base columns loaded from database.</param>
        /// <param name="checkedColumns">Check columns.</param>
        public void LoadColumnsCheckFromList(List<DColInfo> columns, List<string> checkedColumns)
        {
            standardColumns.Clear();
            dynamicColumns.Clear();

            ListViewColumns.Items.Clear();
            ListViewColumns.BeginUpdate();

            var listWithChecked = new List<ListViewItem>();

            foreach (DColInfo c in columns)
            {
                var item = new ListViewItem();

                if (String.IsNullOrEmpty(c.Name.Trim()) || c.Name == "description id") continue;
                item.Text = c.Name;
                // Dynamic columns found in checkedColumns are checked and grouped first, but they
                // are not grey and not locked. A standard column missing from checkedColumns is
                // listed unchecked among the sorted rest and is not locked either.
                if (checkedColumns.Contains(c.Name))
                {
                    item.Checked = true;
                    if (c.Dynamic == false)
                    {
                        item.ForeColor = SystemColors.GrayText;
                        standardColumns.Add(c.Name);
                    }
                    listWithChecked.Add(item);
                }
                else
                {
                    dynamicColumns.Add(c.Name);
                }
            }

            foreach (ListViewItem cItem in listWithChecked)
            {
                ListViewColumns.Items.AddRange(new[] {cItem});
            }

            dynamicColumns.Sort();
            foreach (string c in dynamicColumns)
            {
                ListViewColumns.Items.Add(c);
            }

            ListViewColumns.EndUpdate();
            ListViewColumns.Refresh();
            AreColumnsLoaded = true;
        }

        /// <summary>
        ///     Runs the update worker if not busy.
        /// </summary>
        public void RunWorker()
        {
            // A second click while the worker runs is ignored. RunWorkerAsync throws
            // InvalidOperationException if the worker is already busy.
            if (BackgroundWorkerUpdateTable.IsBusy) return;
            ButtonUpdateTable.Text = "Updating...";
            ButtonUpdateTable.Enabled = false;
            BackgroundWorkerUpdateTable.RunWorkerAsync();
        }

        /// <summary>
        ///     Validates the columns checked in list view.
        /// </summary>
        /// <returns></returns>
        public bool ValidateDBColumns()
        {
            // With export all on, an empty selection is allowed because every listed column is
            // exported.
            if ((CheckBoxAllColumns.Checked == false) && ListViewColumns.CheckedItems.Count < 1)
            {
                MsgBox.Show(this, Resources.DatabaseColumnsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ListViewColumns.Focus();
                return false;
            }
            return true;
        }

        private void BackgroundWorkerUpdateTable_DoWork(object sender, DoWorkEventArgs e)
        {
            // UpdateTable reads the list and shows its messages, so it runs on the control's
            // thread. It catches its own exceptions, so a failed update still ends here with the
            // button re-enabled.
            Invoke((MethodInvoker)UpdateTable);
        }

        private void BackgroundWorkerUpdateTable_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // The button stays disabled from RunWorker until this handler restores it.
            if (e.Error != null)
            {
                MsgBox.Show(this, String.Format(Resources.SQLCreateTableFailed, SqlTableName), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ButtonUpdateTable.Text = "&Update Table";
            ButtonUpdateTable.Enabled = true;
        }

        /// <summary>
        ///     Event handler that send command to update SQL table on a separate thread.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ButtonUpdateTable_Click(object sender, EventArgs e)
        {
            RunWorker();
        }

        /// <summary>
        ///     Event handler when checking check box for export all columns.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckBoxAllColumns_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxAllColumns.Checked)
            {
                // Disabling the list leaves the check states untouched, so turning export all off
                // restores the earlier selection.
                ListViewColumns.Enabled = false;
            }
            else
            {
                ListViewColumns.Enabled = true;
            }

            OnChange(sender, e);
        }

        /// <summary>
        ///     Event handler when checking check box to export descriptions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckBoxExportDescription_CheckedChanged(object sender, EventArgs e)
        {
            OnChange(sender, e);
        }

        private void ListViewColumns_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Mono does not apply the NewValue set in ListViewColumns_ItemCheck, so a standard
            // column that got unchecked is checked again here.
            if (!e.Item.Checked && standardColumns.Contains(e.Item.Text))
                e.Item.Checked = true;
            OnChange(sender, e);
        }

        private void OnChange(object sender, EventArgs e)
        {
            // Listeners always receive this control as sender and null event args, never the
            // original sender or args.
            DataChanged?.Invoke(this, null);
        }

        /// <summary>
        ///     Event handler when clicked in context menu "check all" to check all items in list view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each item set raises ItemCheck and ItemChecked, so DataChanged fires once per item.
            ListViewColumns.Items.OfType<ListViewItem>().ToList().ForEach(item => item.Checked = true);
        }

        /// <summary>
        ///     Event handler when opening context menu for columns list view, enables the menu items that apply.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CancelEventArgs" /> instance containing the event data.</param>
        private void ContextMenuStripLvColumns_Opening(object sender, CancelEventArgs e)
        {
            // On an empty list both counts are zero, so "Check all" is disabled.
            if (ListViewColumns.Items.Count == ListViewColumns.CheckedItems.Count)
            {
                checkAllToolStripMenuItem.Enabled = false;
            }
            else
            {
                checkAllToolStripMenuItem.Enabled = true;
            }

            // With nothing checked there is nothing to uncheck, so the item is disabled.
            if (ListViewColumns.CheckedItems.Count == 0)
            {
                uncheckAllExceptToolStripMenuItem.Enabled = false;
            }
            else
            {
                uncheckAllExceptToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        ///     Event handler when control is loaded, populates the list view of columns names.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void DataBaseColumnsControl_Load(object sender, EventArgs e)
        {
            // In the designer this returns early, so no database is opened.
            if (DesignMode)
                return;

            LoadListView();
        }

        private void ListViewColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so forcing NewValue here keeps every
            // standard column checked. This also covers the "Check all" and "Uncheck all but this"
            // menu items.
            if (standardColumns.Contains(ListViewColumns.Items[e.Index].Text))
            {
                e.NewValue = CheckState.Checked;
            }
        }

        private void LoadListView()
        {
            try
            {
                var dColumns = new List<DColInfo>();
                DBase cdb = DLibAPI.GetMainDBase();
                // Only the standard columns of the "events" table are read here. On an exception
                // the error is logged, the list stays empty and AreColumnsLoaded stays false.
                dColumns = cdb.GetTable("events").Info.Columns.StandardColumns;

                // A list already filled by LoadColumnsCheckFromList before Load is kept, because
                // that call sets AreColumnsLoaded.
                if (AreColumnsLoaded == false)
                {
                    LoadColumnsCheckDefault(dColumns);
                }
            }
            catch (Exception err)
            {
                LANDETROLog.LogError("Failed to get all database columns: {0}", err.Message);
            }
        }

        /// <summary>
        ///     Event handler when clicked in context menu to uncheck all items except the selected ones.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void UncheckAllExceptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in ListViewColumns.Items)
            {
                // Selected items keep whatever state they have; they are not checked. Standard
                // columns stay checked through ListViewColumns_ItemCheck.
                if (ListViewColumns.SelectedItems.Contains(item) == false)
                {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        ///     Updates the SQL table.
        /// </summary>
        private void UpdateTable()
        {
            if (ValidateDBColumns())
            {
                try
                {
                    DBase gcdb = DLibAPI.GetMainDBase();

                    bool isOk;
                    string message = string.Empty;
                    MSSqlClient msSqlDb;
                    // Windows authentication is used exactly when IsSqlAuthentication is false.
                    // The user name and password are passed in either case.
                    var conInfo = new ConnectionInfo
                    {
                        ServerInstance = SqlServerName,
                        UseWindowsAuthentication = !IsSqlAuthentication,
                        Username = SqlUserName,
                        Password = SqlPassword
                    };
                    isOk = MSSqlAPI.CreateMSSqlClient(conInfo, SqlDataBaseName, SqlTableName, out message, out msSqlDb);
                    // On a failed connection the message is shown and no table is touched.
                    if (isOk == false)
                    {
                        MsgBox.Show(this, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    var columns = new List<ColumnDefinition>();

                    if (IsExportAllColumnsChecked)
                    {
                        // Export all builds definitions from the table's full column info, not
                        // from the list view, so it does not depend on what was loaded or checked.
                        isOk = MSSqlAPI.ConvertColumnList(
                            gcdb.GetTable("events").Info.Columns,
                            ref columns,
                            IsExportDecriptionsChecked,
                            "is deleted",
                            "description id");
                    }
                    else
                    {
                        // If the list was never filled, for example because LoadListView failed,
                        // the defaults are loaded so GetAllCheckedColumns returns the standard
                        // columns.
                        if (AreColumnsLoaded == false)
                        {
                            LoadColumnsCheckDefault(gcdb.GetTable("events").Info.Columns.StandardColumns);
                            AreColumnsLoaded = true;
                        }

                        isOk = MSSqlAPI.ConvertColumnList(
                            DLibAPI.GetListDColInfo(GetAllCheckedColumns),
                            ref columns,
                            IsExportDecriptionsChecked,
                            "is deleted",
                            "description id");
                    }

                    // When conversion fails, neither CreateTable nor UpdateTable is called.
                    if (isOk == false)
                    {
                        MsgBox.Show(this,
                            String.Format(Resources.SQLCreateTableFailed, SqlTableName),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        return;
                    }
                    // The table is created when absent and updated otherwise. A success message
                    // appears only if that call returns without throwing. Exceptions are logged
                    // and reported as a failure.
                    if (msSqlDb.TableExists() == false)
                    {
                        msSqlDb.CreateTable(columns);
                        MsgBox.Show(this,
                            String.Format(Resources.SQLCreateTableSucceded, SqlTableName),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        msSqlDb.UpdateTable(columns);
                        MsgBox.Show(this,
                            String.Format(Resources.SQLUpdateTableSucceded, SqlTableName),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
                catch (Exception err)
                {
                    LANDETROLog.LogError("Failed to create \\update table {0} : {1}", SqlTableName, err.Message);
                    MsgBox.Show(this,
                        String.Format(Resources.SQLCreateTableFailed, SqlTableName),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        public event EventHandler DataChanged;
    }
}
