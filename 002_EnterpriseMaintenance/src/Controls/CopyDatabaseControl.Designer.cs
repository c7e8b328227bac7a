namespace EnterpriseMaintenance
{
    partial class CopyDatabaseControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectDatabaseFrom = new EnterpriseMaintenance.Controls.SelectDLibDatabaseControl();
            this.selectDatabaseTo = new EnterpriseMaintenance.Controls.SelectDLibDatabaseControl();
            this.SuspendLayout();
            // 
            // selectDatabaseFrom
            // 
            this.selectDatabaseFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectDatabaseFrom.DatabaseName = "";
            this.selectDatabaseFrom.DescriptionText = "Copy the events &from:";
            this.selectDatabaseFrom.FolderPath = "";
            this.selectDatabaseFrom.IsMainDatabaseChecked = true;
            this.selectDatabaseFrom.Location = new System.Drawing.Point(0, 0);
            this.selectDatabaseFrom.Name = "selectDatabaseFrom";
            this.selectDatabaseFrom.Size = new System.Drawing.Size(361, 119);
            this.selectDatabaseFrom.TabIndex = 0;
            this.selectDatabaseFrom.DataChanged += new System.EventHandler(this.selectDatabase_DataChanged);
            // 
            // selectDatabaseTo
            // 
            this.selectDatabaseTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectDatabaseTo.DatabaseName = "";
            this.selectDatabaseTo.DescriptionText = "Copy the events &to:";
            this.selectDatabaseTo.FolderPath = "";
            this.selectDatabaseTo.IsOtherDatabaseChecked = true;
            this.selectDatabaseTo.Location = new System.Drawing.Point(0, 127);
            this.selectDatabaseTo.Name = "selectDatabaseTo";
            this.selectDatabaseTo.Size = new System.Drawing.Size(361, 119);
            this.selectDatabaseTo.TabIndex = 1;
            this.selectDatabaseTo.DataChanged += new System.EventHandler(this.selectDatabase_DataChanged);
            // 
            // CopyDatabaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectDatabaseTo);
            this.Controls.Add(this.selectDatabaseFrom);
            this.Name = "CopyDatabaseControl";
            this.Size = new System.Drawing.Size(361, 254);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EnterpriseMaintenance.Controls.SelectDLibDatabaseControl selectDatabaseFrom;
        private EnterpriseMaintenance.Controls.SelectDLibDatabaseControl selectDatabaseTo;
    }
}
