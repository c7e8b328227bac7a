namespace EnterpriseMaintenance.Controls
{
    partial class ExportToFileControl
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
            this.label1 = new System.Windows.Forms.Label();
            this.edFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.maintenancePeriodControl = new EnterpriseMaintenance.Controls.MaintenancePeriodControl();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Export the events to files in this folder:";
            // 
            // edFolder
            // 
            this.edFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edFolder.Location = new System.Drawing.Point(13, 20);
            this.edFolder.Name = "edFolder";
            this.edFolder.Size = new System.Drawing.Size(362, 20);
            this.edFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(381, 18);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // maintenancePeriodControl
            // 
            this.maintenancePeriodControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.maintenancePeriodControl.ControlsOffset = 13;
            this.maintenancePeriodControl.Description = "E&xport events older than the specified period:";
            this.maintenancePeriodControl.Hours = 168;
            this.maintenancePeriodControl.Location = new System.Drawing.Point(0, 56);
            this.maintenancePeriodControl.Name = "maintenancePeriodControl";
            this.maintenancePeriodControl.ShowDevider = false;
            this.maintenancePeriodControl.Size = new System.Drawing.Size(459, 56);
            this.maintenancePeriodControl.TabIndex = 3;
            // 
            // ExportToFileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.maintenancePeriodControl);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.edFolder);
            this.Controls.Add(this.label1);
            this.Name = "ExportToFileControl";
            this.Size = new System.Drawing.Size(459, 141);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edFolder;
        private System.Windows.Forms.Button btnBrowse;
        private MaintenancePeriodControl maintenancePeriodControl;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
