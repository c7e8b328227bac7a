using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EnterpriseMaintenance.Controls
{
    /// <summary>
    /// A date range as an amount and a unit named "Days", "Weeks" or "Months", the names of
    /// ImportExportJob.DataRangePattern.
    /// </summary>
    public partial class MaintenanceDateRange : UserControl
    {
        public MaintenanceDateRange()
        {
            InitializeComponent();
        }

        public event EventHandler DataChanged;

        [Localizable(true)]
        public string DescriptionText
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        public bool DescriptionVisible
        {
            get { return lblDescription.Visible; }
            set { lblDescription.Visible = value; }
        }

        /// <summary>
        /// The amount as text, always a whole number of at least 1. Text that is not a number
        /// leaves the amount as it is.
        /// </summary>
        public string PeriodRange
        {
            get { return ((int)numericPeriod.Value).ToString(); }
            set
            {
                int amount;
                if (int.TryParse(value, out amount))
                    numericPeriod.Value = Math.Max(numericPeriod.Minimum, Math.Min(numericPeriod.Maximum, amount));
            }
        }

        /// <summary>
        /// The unit name. A name that is not in the list leaves the unit as it is.
        /// </summary>
        public string OccurrenceRange
        {
            get { return cbOccurrence.Text; }
            set
            {
                int index = cbOccurrence.FindStringExact(value);
                if (index >= 0)
                    cbOccurrence.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The range in days counted back from today, so months take their real lengths.
        /// </summary>
        public int GetNumberOfDays
        {
            get
            {
                int amount = (int)numericPeriod.Value;
                DateTime today = DateTime.Today;
                switch (cbOccurrence.SelectedIndex)
                {
                    case 1:
                        return amount * 7;
                    case 2:
                        return (today - today.AddMonths(-amount)).Days;
                    default:
                        return amount;
                }
            }
        }

        private void OnChange()
        {
            if (DataChanged != null)
                DataChanged(this, null);
        }

        private void numericPeriod_ValueChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void cbOccurrence_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnChange();
        }
    }
}
