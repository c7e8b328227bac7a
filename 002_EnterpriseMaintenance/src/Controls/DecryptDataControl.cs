using System;
using System.ComponentModel;
using System.Windows.Forms;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// Asks whether the data read is encrypted, and for the password that decrypts it. The
    /// confirmation field is shown only when the caller asks for it.
    /// </summary>
    public partial class DecryptDataControl : UserControl
    {
        public DecryptDataControl()
        {
            InitializeComponent();
        }

        public event EventHandler DataChanged;

        [Localizable(true)]
        public string DecryptDescriptionText
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        /// <summary>
        /// Checking the box enables the password fields; callers may set them apart afterwards.
        /// </summary>
        public bool IsChkEncryptDataChecked
        {
            get { return chkEncryptData.Checked; }
            set { chkEncryptData.Checked = value; }
        }

        public bool IsChkEncryptDataEnabled
        {
            get { return chkEncryptData.Enabled; }
            set { chkEncryptData.Enabled = value; }
        }

        public bool IsLblPasswordEnabled
        {
            get { return lblPassword.Enabled; }
            set
            {
                lblPassword.Enabled = value;
                lblConfirmPassword.Enabled = value;
            }
        }

        public bool IsEdPasswordEnabled
        {
            get { return edPassword.Enabled; }
            set
            {
                edPassword.Enabled = value;
                edConfirmPassword.Enabled = value;
            }
        }

        public bool IsLabelConfirmPassVisible
        {
            get { return lblConfirmPassword.Visible; }
            set { lblConfirmPassword.Visible = value; }
        }

        public bool IsEdConfirmPassVisible
        {
            get { return edConfirmPassword.Visible; }
            set { edConfirmPassword.Visible = value; }
        }

        /// <summary>
        /// The password while the box is checked, otherwise empty. Setting a password fills both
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
        /// With the box checked, the password must not be empty unless allowEmptyPassword, and a
        /// shown confirmation must match it. Shows a warning and focuses the field at fault.
        /// </summary>
        public bool IsValid(bool allowEmptyPassword)
        {
            if (!chkEncryptData.Checked)
                return true;
            if (!allowEmptyPassword && edPassword.Text.Length == 0)
            {
                MsgBox.Show(this, Resources.PasswordIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edPassword.Focus();
                return false;
            }
            if (edConfirmPassword.Visible && edConfirmPassword.Text != edPassword.Text)
            {
                MsgBox.Show(this, Resources.PasswordsDoNotMatch, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edConfirmPassword.Focus();
                return false;
            }
            return true;
        }

        public bool ValidateData()
        {
            return IsValid(false);
        }

        private void OnChange()
        {
            if (DataChanged != null)
                DataChanged(this, null);
        }

        private void chkEncryptData_CheckedChanged(object sender, EventArgs e)
        {
            IsLblPasswordEnabled = chkEncryptData.Checked;
            IsEdPasswordEnabled = chkEncryptData.Checked;
            OnChange();
        }

        private void edPassword_TextChanged(object sender, EventArgs e)
        {
            OnChange();
        }
    }
}
