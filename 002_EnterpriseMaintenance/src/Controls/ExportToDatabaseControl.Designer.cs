namespace EnterpriseMaintenance.Controls {
    partial class ExportToDatabaseControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            label1 = new System.Windows.Forms.Label();
            edDatabase = new System.Windows.Forms.TextBox();
            rbBackupDatabase = new System.Windows.Forms.RadioButton();
            rbOtherDatabase = new System.Windows.Forms.RadioButton();
            chkAuoRolloverDB = new System.Windows.Forms.CheckBox();
            lblMaxDbSize = new System.Windows.Forms.Label();
            lblMaxDbNo = new System.Windows.Forms.Label();
            cbDbSizeType = new System.Windows.Forms.ComboBox();
            numericDbSize = new System.Windows.Forms.NumericUpDown();
            numericNoDB = new System.Windows.Forms.NumericUpDown();
            lnkTellMeMore = new System.Windows.Forms.LinkLabel();
            chkBoxRunJob = new System.Windows.Forms.CheckBox();
            numericMainDbSize = new System.Windows.Forms.NumericUpDown();
            cbMainDBSizeType = new System.Windows.Forms.ComboBox();
            pnlMaxDB = new System.Windows.Forms.Panel();
            pnlMainDB = new System.Windows.Forms.Panel();
            maintenancePeriodControl = new MaintenancePeriodControl();
            ((System.ComponentModel.ISupportInitialize)(numericDbSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericNoDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericMainDbSize)).BeginInit();
            pnlMaxDB.SuspendLayout();
            pnlMainDB.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(-3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(143, 13);
            label1.TabIndex = 0;
            label1.Text = "The events will be moved to:";
            // 
            // edDatabase
            // 
            edDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            edDatabase.BackColor = System.Drawing.SystemColors.Window;
            edDatabase.Location = new System.Drawing.Point(18, 62);
            edDatabase.Name = "edDatabase";
            edDatabase.Size = new System.Drawing.Size(344, 20);
            edDatabase.TabIndex = 3;
            edDatabase.TextChanged += new System.EventHandler(edDatabase_TextChanged);
            // 
            // rbBackupDatabase
            // 
            rbBackupDatabase.AutoSize = true;
            rbBackupDatabase.Checked = true;
            rbBackupDatabase.Location = new System.Drawing.Point(0, 16);
            rbBackupDatabase.Name = "rbBackupDatabase";
            rbBackupDatabase.Size = new System.Drawing.Size(126, 17);
            rbBackupDatabase.TabIndex = 1;
            rbBackupDatabase.TabStop = true;
            rbBackupDatabase.Text = "&the backup database";
            rbBackupDatabase.UseVisualStyleBackColor = true;
            rbBackupDatabase.CheckedChanged += new System.EventHandler(rbBackupDatabase_CheckedChanged);
            // 
            // rbOtherDatabase
            // 
            rbOtherDatabase.AutoSize = true;
            rbOtherDatabase.Location = new System.Drawing.Point(0, 39);
            rbOtherDatabase.Name = "rbOtherDatabase";
            rbOtherDatabase.Size = new System.Drawing.Size(230, 17);
            rbOtherDatabase.TabIndex = 2;
            rbOtherDatabase.Text = "an&other database on the same SQL Server:";
            rbOtherDatabase.UseVisualStyleBackColor = true;
            rbOtherDatabase.CheckedChanged += new System.EventHandler(rbOtherDatabase_CheckedChanged);
            // 
            // chkAuoRolloverDB
            // 
            chkAuoRolloverDB.AutoSize = true;
            chkAuoRolloverDB.Location = new System.Drawing.Point(3, 88);
            chkAuoRolloverDB.Name = "chkAuoRolloverDB";
            chkAuoRolloverDB.Size = new System.Drawing.Size(175, 17);
            chkAuoRolloverDB.TabIndex = 5;
            chkAuoRolloverDB.Text = "Automatically rollover database ";
            chkAuoRolloverDB.UseVisualStyleBackColor = true;
            chkAuoRolloverDB.CheckedChanged += new System.EventHandler(chkAuoRolloverDB_CheckedChanged);
            // 
            // lblMaxDbSize
            // 
            lblMaxDbSize.AutoSize = true;
            lblMaxDbSize.Location = new System.Drawing.Point(16, 7);
            lblMaxDbSize.Name = "lblMaxDbSize";
            lblMaxDbSize.Size = new System.Drawing.Size(181, 13);
            lblMaxDbSize.TabIndex = 6;
            lblMaxDbSize.Text = "Create database when size exceeds:";
            // 
            // lblMaxDbNo
            // 
            lblMaxDbNo.AutoSize = true;
            lblMaxDbNo.Location = new System.Drawing.Point(16, 29);
            lblMaxDbNo.Name = "lblMaxDbNo";
            lblMaxDbNo.Size = new System.Drawing.Size(156, 13);
            lblMaxDbNo.TabIndex = 8;
            lblMaxDbNo.Text = "Maximum number of databases:";
            // 
            // cbDbSizeType
            // 
            cbDbSizeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDbSizeType.FormattingEnabled = true;
            cbDbSizeType.Items.AddRange(new object[] {
            "Mb",
            "Gb"});
            cbDbSizeType.Location = new System.Drawing.Point(300, 4);
            cbDbSizeType.Name = "cbDbSizeType";
            cbDbSizeType.Size = new System.Drawing.Size(44, 21);
            cbDbSizeType.TabIndex = 10;
            cbDbSizeType.SelectedIndexChanged += new System.EventHandler(cbDbSizeType_SelectedIndexChanged);
            // 
            // numericDbSize
            // 
            numericDbSize.Location = new System.Drawing.Point(233, 4);
            numericDbSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            numericDbSize.Name = "numericDbSize";
            numericDbSize.Size = new System.Drawing.Size(61, 20);
            numericDbSize.TabIndex = 11;
            numericDbSize.ValueChanged += new System.EventHandler(numericDbSize_ValueChanged);
            // 
            // numericNoDB
            // 
            numericNoDB.Location = new System.Drawing.Point(233, 26);
            numericNoDB.Name = "numericNoDB";
            numericNoDB.Size = new System.Drawing.Size(61, 20);
            numericNoDB.TabIndex = 12;
            numericNoDB.ValueChanged += new System.EventHandler(numericNoDB_ValueChanged);
            // 
            // lnkTellMeMore
            // 
            lnkTellMeMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lnkTellMeMore.AutoSize = true;
            lnkTellMeMore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lnkTellMeMore.LinkColor = System.Drawing.Color.RoyalBlue;
            lnkTellMeMore.Location = new System.Drawing.Point(300, 92);
            lnkTellMeMore.Name = "lnkTellMeMore";
            lnkTellMeMore.Size = new System.Drawing.Size(76, 13);
            lnkTellMeMore.TabIndex = 21;
            lnkTellMeMore.TabStop = true;
            lnkTellMeMore.Text = "Tell me more...";
            lnkTellMeMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkTellMeMore_LinkClicked);
            // 
            // chkBoxRunJob
            // 
            chkBoxRunJob.AutoSize = true;
            chkBoxRunJob.Location = new System.Drawing.Point(2, 229);
            chkBoxRunJob.Name = "chkBoxRunJob";
            chkBoxRunJob.Size = new System.Drawing.Size(231, 17);
            chkBoxRunJob.TabIndex = 22;
            chkBoxRunJob.Text = "Move events when the database exceeds :";
            chkBoxRunJob.UseVisualStyleBackColor = true;
            chkBoxRunJob.CheckedChanged += new System.EventHandler(chkBoxRunJob_CheckedChanged);
            // 
            // numericMainDbSize
            // 
            numericMainDbSize.Location = new System.Drawing.Point(2, 3);
            numericMainDbSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            numericMainDbSize.Name = "numericMainDbSize";
            numericMainDbSize.Size = new System.Drawing.Size(61, 20);
            numericMainDbSize.TabIndex = 25;
            numericMainDbSize.ValueChanged += new System.EventHandler(numericMainDbSize_ValueChanged);
            // 
            // cbMainDBSizeType
            // 
            cbMainDBSizeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMainDBSizeType.FormattingEnabled = true;
            cbMainDBSizeType.Items.AddRange(new object[] {
            "Mb",
            "Gb"});
            cbMainDBSizeType.Location = new System.Drawing.Point(69, 3);
            cbMainDBSizeType.Name = "cbMainDBSizeType";
            cbMainDBSizeType.Size = new System.Drawing.Size(44, 21);
            cbMainDBSizeType.TabIndex = 24;
            cbMainDBSizeType.SelectedIndexChanged += new System.EventHandler(cbMainDBSizeType_SelectedIndexChanged);
            // 
            // pnlMaxDB
            // 
            pnlMaxDB.Controls.Add(numericNoDB);
            pnlMaxDB.Controls.Add(lblMaxDbSize);
            pnlMaxDB.Controls.Add(lblMaxDbNo);
            pnlMaxDB.Controls.Add(cbDbSizeType);
            pnlMaxDB.Controls.Add(numericDbSize);
            pnlMaxDB.Location = new System.Drawing.Point(3, 109);
            pnlMaxDB.Name = "pnlMaxDB";
            pnlMaxDB.Size = new System.Drawing.Size(376, 49);
            pnlMaxDB.TabIndex = 26;
            // 
            // pnlMainDB
            // 
            pnlMainDB.Controls.Add(cbMainDBSizeType);
            pnlMainDB.Controls.Add(numericMainDbSize);
            pnlMainDB.Location = new System.Drawing.Point(236, 225);
            pnlMainDB.Name = "pnlMainDB";
            pnlMainDB.Size = new System.Drawing.Size(119, 28);
            pnlMainDB.TabIndex = 27;
            // 
            // maintenancePeriodControl
            // 
            maintenancePeriodControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            maintenancePeriodControl.ControlsOffset = 19;
            maintenancePeriodControl.Description = "&Move events older than the specified period:";
            maintenancePeriodControl.Hours = 168;
            maintenancePeriodControl.Location = new System.Drawing.Point(0, 164);
            maintenancePeriodControl.Name = "maintenancePeriodControl";
            maintenancePeriodControl.ShowDevider = true;
            maintenancePeriodControl.Size = new System.Drawing.Size(376, 56);
            maintenancePeriodControl.TabIndex = 4;
            maintenancePeriodControl.DataChanged += new System.EventHandler(maintenancePeriodControl_DataChanged);
            // 
            // ExportToDatabaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(pnlMainDB);
            this.Controls.Add(pnlMaxDB);
            this.Controls.Add(chkBoxRunJob);
            this.Controls.Add(lnkTellMeMore);
            this.Controls.Add(chkAuoRolloverDB);
            this.Controls.Add(maintenancePeriodControl);
            this.Controls.Add(rbOtherDatabase);
            this.Controls.Add(rbBackupDatabase);
            this.Controls.Add(edDatabase);
            this.Controls.Add(label1);
            this.Name = "ExportToDatabaseControl";
            this.Size = new System.Drawing.Size(379, 270);
            this.Load += new System.EventHandler(ExportToDatabaseControl_Load);
            ((System.ComponentModel.ISupportInitialize)(numericDbSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericNoDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericMainDbSize)).EndInit();
            pnlMaxDB.ResumeLayout(false);
            pnlMaxDB.PerformLayout();
            pnlMainDB.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
