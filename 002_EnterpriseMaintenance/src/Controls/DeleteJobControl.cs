/*
 * Lets the user pick which database a delete job targets and how old events must be before
 * deletion. The main and backup radio buttons pick the database, and the embedded period control
 * holds the age in hours, starting at 168. The CheckedChanged events of both buttons and the
 * period control's DataChanged event all go through OnChange, which raises this control's
 * DataChanged. Validation is left entirely to the period control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EnterpriseMaintenance.Controls
{
    public class DeleteJobControl : UserControl
    {
        private IContainer components;
        private Label label1;
        private RadioButton rbMainDatabase;
        private RadioButton rbBackupDatabase;
        private MaintenancePeriodControl maintenancePeriodControl;

        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteJobControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// True to use the backup database
        /// </summary>
        public bool UseBackupDb
        {
            // The main button starts checked, so this reads false until the user picks the backup
            // button.
            get { return rbBackupDatabase.Checked; }
            set { rbBackupDatabase.Checked = value; }
        }

        /// <summary>
        /// Called when data has changed on the UI
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Gets/sets the number of hours to keep
        /// </summary>
        public int Hours
        {
            // Hours are stored only in the period control.
            get { return maintenancePeriodControl.Hours; }
            set { maintenancePeriodControl.Hours = value; }
        }

        /// <summary>
        /// Fires the change event
        /// </summary>
        private void OnChange()
        {
            // The handler is copied to a local first, so it cannot turn null between the check and
            // the call.
            EventHandler change = DataChanged;
            if (change != null)
                change(this, null);
        }

        /// <summary>
        /// Returns true if the data on the UI is valid
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            return maintenancePeriodControl.ValidateData();
        }

        private void rbMainDatabase_CheckedChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        /// <summary>
        /// Switching buttons raises CheckedChanged on both of them, so one switch fires DataChanged
        /// twice.
        /// </summary>
        private void rbBackupDatabase_CheckedChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        private void maintenancePeriodControl_DataChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rbMainDatabase = new System.Windows.Forms.RadioButton();
            this.rbBackupDatabase = new System.Windows.Forms.RadioButton();
            this.maintenancePeriodControl = new EnterpriseMaintenance.Controls.MaintenancePeriodControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(286, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Specify from which database the events should be deleted:";
            // 
            // rbMainDatabase
            // 
            this.rbMainDatabase.AutoSize = true;
            this.rbMainDatabase.Checked = true;
            this.rbMainDatabase.Location = new System.Drawing.Point(12, 25);
            this.rbMainDatabase.Name = "rbMainDatabase";
            this.rbMainDatabase.Size = new System.Drawing.Size(95, 17);
            this.rbMainDatabase.TabIndex = 1;
            this.rbMainDatabase.TabStop = true;
            this.rbMainDatabase.Text = "&Main database";
            this.rbMainDatabase.UseVisualStyleBackColor = true;
            this.rbMainDatabase.CheckedChanged += new System.EventHandler(this.rbMainDatabase_CheckedChanged);
            // 
            // rbBackupDatabase
            // 
            this.rbBackupDatabase.AutoSize = true;
            this.rbBackupDatabase.Location = new System.Drawing.Point(12, 48);
            this.rbBackupDatabase.Name = "rbBackupDatabase";
            this.rbBackupDatabase.Size = new System.Drawing.Size(109, 17);
            this.rbBackupDatabase.TabIndex = 2;
            this.rbBackupDatabase.TabStop = true;
            this.rbBackupDatabase.Text = "&Backup database";
            this.rbBackupDatabase.UseVisualStyleBackColor = true;
            this.rbBackupDatabase.CheckedChanged += new System.EventHandler(this.rbBackupDatabase_CheckedChanged);
            // 
            // maintenancePeriodControl
            // 
            this.maintenancePeriodControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.maintenancePeriodControl.ControlsOffset = 13;
            this.maintenancePeriodControl.Description = "&Delete events older than the specified period:";
            this.maintenancePeriodControl.Hours = 168;
            this.maintenancePeriodControl.Location = new System.Drawing.Point(0, 79);
            this.maintenancePeriodControl.Name = "maintenancePeriodControl";
            this.maintenancePeriodControl.ShowDevider = true;
            this.maintenancePeriodControl.Size = new System.Drawing.Size(379, 61);
            this.maintenancePeriodControl.TabIndex = 3;
            this.maintenancePeriodControl.DataChanged += new System.EventHandler(this.maintenancePeriodControl_DataChanged);
            // 
            // DeleteJobControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.maintenancePeriodControl);
            this.Controls.Add(this.rbBackupDatabase);
            this.Controls.Add(this.rbMainDatabase);
            this.Controls.Add(this.label1);
            this.Name = "DeleteJobControl";
            this.Size = new System.Drawing.Size(379, 173);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
