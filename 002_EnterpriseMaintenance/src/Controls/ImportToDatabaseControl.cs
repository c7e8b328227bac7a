/*
 * Lets the user choose whether imported events go to the main database or to another named
 * database, and enables the name box only for the second choice. Changes to either radio button or
 * to the name raise DataChanged. The host calls ValidateData, which requires a name when another
 * database is chosen.
 */
using System;
using System.Windows.Forms;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    public partial class ImportToDatabaseControl : UserControl
    {
        public ImportToDatabaseControl()
        {
            InitializeComponent();
        }

        public event EventHandler DataChanged;

        void OnChange()
        {
            if (DataChanged != null)
                DataChanged(this, null);
        }
        
        /// <summary>
        /// The setter calls the handler directly because assigning an unchanged Checked value
        /// raises no event; the direct call keeps the name box state current and still notifies
        /// listeners. When the value does change, the handler runs twice, so DataChanged fires
        /// twice.
        /// </summary>
        public bool IsMainDatabaseSelected
        {
            get 
            {
                return rbMainDatabase.Checked;
            }

            set
            {
                rbMainDatabase.Checked = value;
                rbMainDatabase_CheckedChanged(this, new EventArgs());
            }
        }

        public string OtherDatabaseName
        {
            get 
            {
                return textBoxDbName.Text;
            }

            set
            {
                textBoxDbName.Text = value;
            }
        }

        /// <summary>
        /// Works the same way as IsMainDatabaseSelected, calling its own handler after setting the
        /// button.
        /// </summary>
        public bool IsOtherDatabaseSelected
        {
            get
            {
                return rbOtherDatabase.Checked;
            }
            set
            {
                rbOtherDatabase.Checked = value;
                rbOtherDatabase_CheckedChanged(this, new EventArgs());
            }
        }

        void rbMainDatabase_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDbName.Enabled = rbOtherDatabase.Checked;
            OnChange();            
        }

        void rbOtherDatabase_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDbName.Enabled = rbOtherDatabase.Checked;
            OnChange();            
        }

        public bool ValidateData()
        {
            // Only this check trims the name; OtherDatabaseName returns the text exactly as typed.
            if (rbOtherDatabase.Checked && textBoxDbName.Text.Trim().Length == 0)
            {
                MsgBox.Show(this, Resources.InvalidDatabaseName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxDbName.Focus();
                return false;
            }

            return true;
        }

        private void ImportToDatabaseControl_Load(object sender, EventArgs e)
        {

        }

        private void textBoxDbName_TextChanged(object sender, EventArgs e)
        {
            OnChange();
        }
    }
}
