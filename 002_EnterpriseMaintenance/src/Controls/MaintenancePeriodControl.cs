using System;
using System.ComponentModel;
using System.Windows.Forms;
using EnterpriseMaintenance.Properties;
using CommonUtils;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// A period entered as a whole number and a unit (hours, days or weeks), read and written in
    /// hours.
    /// </summary>
    public partial class MaintenancePeriodControl : UserControl
    {
        private static readonly int[] m_unitHours = { 1, 24, 168 };

        public MaintenancePeriodControl()
        {
            InitializeComponent();
        }

        public event EventHandler DataChanged;

        [Localizable(true)]
        public string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        /// <summary>
        /// Shows the separator line under the period boxes.
        /// </summary>
        public bool ShowDevider
        {
            get { return lblDevider.Visible; }
            set { lblDevider.Visible = value; }
        }

        /// <summary>
        /// Left indent of the number and unit boxes.
        /// </summary>
        public int ControlsOffset
        {
            get { return edPeriod.Left; }
            set
            {
                edPeriod.Left = value;
                cbUnit.Left = value + edPeriod.Width + 6;
            }
        }

        /// <summary>
        /// The period in hours, shown in the largest unit that divides it. Text that is not a
        /// number reads as 0.
        /// </summary>
        public int Hours
        {
            get
            {
                int amount;
                if (!int.TryParse(edPeriod.Text.Trim(), out amount) || cbUnit.SelectedIndex < 0)
                    return 0;
                return amount * m_unitHours[cbUnit.SelectedIndex];
            }
            set
            {
                int unit = 0;
                for (int i = m_unitHours.Length - 1; i > 0; i--)
                {
                    if (value > 0 && value % m_unitHours[i] == 0)
                    {
                        unit = i;
                        break;
                    }
                }
                cbUnit.SelectedIndex = unit;
                edPeriod.Text = (value / m_unitHours[unit]).ToString();
            }
        }

        public bool ValidateData()
        {
            int amount;
            if (!int.TryParse(edPeriod.Text.Trim(), out amount) || amount < 1)
            {
                MsgBox.Show(this, Resources.InvalidPeriod, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edPeriod.Focus();
                return false;
            }
            return true;
        }

        private void OnChange()
        {
            if (DataChanged != null)
                DataChanged(this, null);
        }

        private void edPeriod_TextChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void cbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnChange();
        }
    }
}
