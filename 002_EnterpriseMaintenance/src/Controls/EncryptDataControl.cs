using System;
using System.ComponentModel;
using System.Windows.Forms;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// Asks whether the written data is to be encrypted, and for the password twice.
    /// </summary>
    public partial class EncryptDataControl : UserControl
    {
        public EncryptDataControl()
        {
            InitializeComponent();
        }

        public event EventHandler DataChanged;

        [Localizable(true)]
        public string EncryptDescriptionText
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        [Localizable(true)]
        public string ChkEncryptDataText
        {
            get { return chkEncryptData.Text; }
            set { chkEncryptData.Text = value; }
        }

        /// <summary>
        /// Checking the box enables the password fields.
        /// </summary>
        public bool IsChkEncryptData
        {
            get { return chkEncryptData.Checked; }
            set { chkEncryptData.Checked = value; }
        }

        public bool IsChkEncryptDataEnabled
        {
            get { return chkEncryptData.Enabled; }
            set { chkEncryptData.Enabled = value; }
        }

        public bool IsNoteControlVisible
        {
            get { return lblNote.Visible; }
            set { lblNote.Visible = value; }
        }

        /// <summary>
        /// The password while encryption is checked, otherwise empty. Setting a password fills both
        /// fields and checks the box when it is not empty.
        /// </summary>
        public string Password
        {
            get { return chkEncryptData.Checked ? edPassword.Text : string.Empty; }
            set
            {
                edPassword.Text = value;
                edConfirmPassword.Text = value;
                if (!string.IsNullOrEmpty(value))
                    chkEncryptData.Checked = true;
            }
        }

        /// <summary>
        /// With encryption checked, the password must not be empty and the confirmation must match
        /// it. Shows a warning and focuses the field at fault.
        /// </summary>
        public bool IsValid()
        {
            if (!chkEncryptData.Checked)
                return true;
            if (edPassword.Text.Length == 0)
            {
                MsgBox.Show(this, Resources.PasswordIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edPassword.Focus();
                return false;
            }
            if (edConfirmPassword.Text != edPassword.Text)
            {
                MsgBox.Show(this, Resources.PasswordsDoNotMatch, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edConfirmPassword.Focus();
                return false;
            }
            return true;
        }

        public bool ValidateData()
        {
            return IsValid();
        }

        private void OnChange()
        {
            if (DataChanged != null)
                DataChanged(this, null);
        }

        private void UpdateState()
        {
            lblPassword.Enabled = chkEncryptData.Checked;
            edPassword.Enabled = chkEncryptData.Checked;
            lblConfirmPassword.Enabled = chkEncryptData.Checked;
            edConfirmPassword.Enabled = chkEncryptData.Checked;
        }

        private void chkEncryptData_CheckedChanged(object sender, EventArgs e)
        {
            UpdateState();
            OnChange();
        }

        private void edPassword_TextChanged(object sender, EventArgs e)
        {
            OnChange();
        }
    }
}
