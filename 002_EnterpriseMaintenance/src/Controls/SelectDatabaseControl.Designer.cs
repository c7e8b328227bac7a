namespace EnterpriseMaintenance.Controls
{
    partial class SelectDatabaseControl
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
            this.rbMainDatabase = new System.Windows.Forms.RadioButton();
            this.rbBackupDatabase = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Specify from which database the events should be exported:";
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
            // 
            // SelectDatabaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbBackupDatabase);
            this.Controls.Add(this.rbMainDatabase);
            this.Controls.Add(this.label1);
            this.Name = "SelectDatabaseControl";
            this.Size = new System.Drawing.Size(379, 133);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbMainDatabase;
        private System.Windows.Forms.RadioButton rbBackupDatabase;
    }
}
