/*
 * Wraps two checkbox-and-password pairs that a caller reads and sets through properties while
 * listening to DataChanged. Every check change and every keystroke in either password field passes
 * through OnChange, so the caller sees each edit as one DataChanged event. The second box starts
 * disabled, and in this code only the IsDecryptAnonymizedSecEnabled setter turns it on.
 */
using System;
using System.Windows.Forms;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// Asks whether anonymized data is to be de-anonymized, with the first and the second
    /// anonymization password. Each password field is enabled while its box is checked.
    /// </summary>
    public partial class DeAnonymizeDataControl : UserControl
    {
        public DeAnonymizeDataControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised with this control as sender and null event arguments, not EventArgs.Empty.
        /// </summary>
        public event EventHandler DataChanged;

        public bool IsDecryptAnonymizedChecked
        {
            get { return chkDecryptAnonymized.Checked; }
            // Setting a different value raises CheckedChanged, which also enables or disables the
            // first password field and raises DataChanged.
            set { chkDecryptAnonymized.Checked = value; }
        }

        public bool IsDecryptAnonymizedEnabled
        {
            get { return chkDecryptAnonymized.Enabled; }
            set { chkDecryptAnonymized.Enabled = value; }
        }

        public bool IsDecryptAnonymizedSecChecked
        {
            get { return chkDecryptAnonymizedSec.Checked; }
            set { chkDecryptAnonymizedSec.Checked = value; }
        }

        /// <summary>
        /// Enabling the box leaves its password field disabled; the field follows Checked, not
        /// Enabled.
        /// </summary>
        public bool IsDecryptAnonymizedSecEnabled
        {
            get { return chkDecryptAnonymizedSec.Enabled; }
            set { chkDecryptAnonymizedSec.Enabled = value; }
        }

        /// <summary>
        /// The first password as typed, whether or not its box is checked.
        /// </summary>
        public string Pass1
        {
            get { return edPass1.Text; }
            set { edPass1.Text = value; }
        }

        /// <summary>
        /// Returned as typed, whether or not the second box is checked.
        /// </summary>
        public string Pass2
        {
            get { return edPass2.Text; }
            set { edPass2.Text = value; }
        }

        /// <summary>
        /// Each checked box needs its password. Shows a warning and focuses the empty field.
        /// </summary>
        public bool ValidateData()
        {
            // The first pair is checked first, so with both boxes checked and both fields empty,
            // only the first field gets the warning and focus.
            if (chkDecryptAnonymized.Checked && edPass1.Text.Length == 0)
            {
                MsgBox.Show(this, Resources.PasswordIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edPass1.Focus();
                return false;
            }
            if (chkDecryptAnonymizedSec.Checked && edPass2.Text.Length == 0)
            {
                MsgBox.Show(this, Resources.PasswordIsEmpty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edPass2.Focus();
                return false;
            }
            return true;
        }

        private void OnChange()
        {
            // With no subscriber the event is null and nothing is raised.
            if (DataChanged != null)
                DataChanged(this, null);
        }

        private void chkDecryptAnonymized_CheckedChanged(object sender, EventArgs e)
        {
            lblPass1.Enabled = chkDecryptAnonymized.Checked;
            edPass1.Enabled = chkDecryptAnonymized.Checked;
            OnChange();
        }

        private void chkDecryptAnonymizedSec_CheckedChanged(object sender, EventArgs e)
        {
            lblPass2.Enabled = chkDecryptAnonymizedSec.Checked;
            edPass2.Enabled = chkDecryptAnonymizedSec.Checked;
            OnChange();
        }

        /// <summary>
        /// Shared by both password fields, so any edit in either one raises DataChanged.
        /// </summary>
        private void edPass_TextChanged(object sender, EventArgs e)
        {
            OnChange();
        }
    }
}
