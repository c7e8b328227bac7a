// Stand-in for the UI library's property-page dialog (CommonUtils.PropertyPage.PropertyPageBase): tabs with
// OK, Cancel and Apply. OK and Apply raise ValidateData, then SaveData when every handler passes; OK then
// closes the dialog with DialogResult.OK. A read-only dialog saves nothing and OK closes it as cancelled.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.PropertyPage
{
    public class PropertyPageBase : Form
    {
        public delegate bool ValidateDataDelegate();
        public delegate void SaveDataDelegate(bool isNew, PropertyPageBase sender);

        public event ValidateDataDelegate ValidateData;
        public event SaveDataDelegate SaveData;

        protected TabControl tabProperties;
        protected Button btnOK;
        protected Button btnCancel;
        protected Button btnApply;
        object m_dataObject;
        bool m_isDirty;
        bool m_isReadOnly;

        public PropertyPageBase()
        {
            tabProperties = new TabControl();
            btnOK = new Button();
            btnCancel = new Button();
            btnApply = new Button();
            SuspendLayout();

            tabProperties.Name = "tabProperties";
            tabProperties.Location = new Point(8, 9);
            tabProperties.Size = new Size(383, 356);
            tabProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            InitButton(btnOK, "btnOK", "OK", 154);
            InitButton(btnCancel, "btnCancel", "Cancel", 235);
            InitButton(btnApply, "btnApply", "&Apply", 316);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnApply.Enabled = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnApply.Click += new EventHandler(btnApply_Click);

            ClientSize = new Size(399, 408);
            Controls.Add(tabProperties);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ResumeLayout(false);
        }

        void InitButton(Button button, string name, string text, int left)
        {
            button.Name = name;
            button.Text = text;
            button.Location = new Point(left, 374);
            button.Size = new Size(75, 23);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        }

        public object DataObject
        {
            get { return m_dataObject; }
            set { m_dataObject = value; }
        }

        public bool IsDirty
        {
            get { return m_isDirty; }
            set
            {
                m_isDirty = value;
                btnApply.Enabled = m_isDirty && !m_isReadOnly;
            }
        }

        public bool IsReadOnly
        {
            get { return m_isReadOnly; }
            set
            {
                m_isReadOnly = value;
                btnApply.Enabled = m_isDirty && !m_isReadOnly;
            }
        }

        // Raises ValidateData (every handler must pass), then SaveData; false when validation failed.
        protected bool Save()
        {
            if (ValidateData != null)
            {
                foreach (ValidateDataDelegate handler in ValidateData.GetInvocationList())
                {
                    if (!handler())
                        return false;
                }
            }
            if (SaveData != null)
                SaveData(m_dataObject == null, this);
            IsDirty = false;
            return true;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            if (m_isReadOnly)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (Save())
                DialogResult = DialogResult.OK;
        }

        void btnApply_Click(object sender, EventArgs e)
        {
            if (!m_isReadOnly)
                Save();
        }
    }
}
