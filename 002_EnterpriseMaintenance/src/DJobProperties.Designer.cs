namespace EnterpriseMaintenance
{
	partial class DJobProperties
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.tabPageImport = new System.Windows.Forms.TabPage();
            this.btnImportBrowse = new System.Windows.Forms.Button();
            this.edImportFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.propertyPageHeader1 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.queryRestrictionsEditor = new CommonUtils.Reporter.QueryRestrictionsEditor();
            this.propertyPageHeader2 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageExportToFile = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.edExportFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.propertyPageHeader3 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageEncryption = new System.Windows.Forms.TabPage();
            this.encryptDataControl1 = new EnterpriseMaintenance.Controls.EncryptDataControl();
            this.propertyPageHeader6 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageDecrypt = new System.Windows.Forms.TabPage();
            this.decryptDataControl = new EnterpriseMaintenance.Controls.DecryptDataControl();
            this.propertyPageHeader7 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageAnon = new System.Windows.Forms.TabPage();
            this.pictureBoxDeanonInfo = new System.Windows.Forms.PictureBox();
            this.labelDeanonymizeInfoMess = new System.Windows.Forms.Label();
            this.anonDataControl = new EnterpriseMaintenance.Controls.DeAnonymizeDataControl();
            this.propertyPageHeader8 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageSqlSettings = new System.Windows.Forms.TabPage();
            this.propertyPageHeader4 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edDatabase = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.edUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.rbSQL = new System.Windows.Forms.RadioButton();
            this.rbWindows = new System.Windows.Forms.RadioButton();
            this.cbServer = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPageLegacyFS = new System.Windows.Forms.TabPage();
            this.propertyPageHeader5 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxDlibName = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnBrowseForDLib = new System.Windows.Forms.Button();
            this.textBoxPathToDLib = new System.Windows.Forms.TextBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.tabPageCopyData = new System.Windows.Forms.TabPage();
            this.copyDatabaseControl1 = new EnterpriseMaintenance.CopyDatabaseControl();
            this.propertyPageHeader9 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.encryptDataControl = new EnterpriseMaintenance.Controls.EncryptDataControl();
            this.tabPageEncryptDecrypt = new System.Windows.Forms.TabPage();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.decryptDataControl1 = new EnterpriseMaintenance.Controls.DecryptDataControl();
            this.propertyPageHeader10 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPagePeriodFilter = new System.Windows.Forms.TabPage();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.labelMarkAsDeleted = new System.Windows.Forms.Label();
            this.checkBoxMarkAsDeleted = new System.Windows.Forms.CheckBox();
            this.groupBoxPeriodRange = new System.Windows.Forms.GroupBox();
            this.maintenanceDateRangeOlderThan = new EnterpriseMaintenance.Controls.MaintenanceDateRange();
            this.maintenanceDateRangeInTheLast = new EnterpriseMaintenance.Controls.MaintenanceDateRange();
            this.radioButtonOlderThan = new System.Windows.Forms.RadioButton();
            this.radioButtonInTheLast = new System.Windows.Forms.RadioButton();
            this.checkBoxExportAll = new System.Windows.Forms.CheckBox();
            this.propertyPageHeader11 = new CommonUtils.PropertyPage.PropertyPageHeader();
			this.tabPageCommitDeletion = new System.Windows.Forms.TabPage();
            this.selectDLibDatabaseControlDeletion = new EnterpriseMaintenance.Controls.SelectDLibDatabaseControl();
            this.propertyPageHeader12 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageSqlSettingsForExport = new System.Windows.Forms.TabPage();
            this.databaseSettingsScheduled = new EnterpriseMaintenance.Controls.DatabaseSettings();
            this.propertyPageHeader13 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabPageColumnsToExport = new System.Windows.Forms.TabPage();
            this.databaseColumnsScheduled = new EnterpriseMaintenance.Controls.DataBaseColumnsControl();
            this.propertyPageHeader14 = new CommonUtils.PropertyPage.PropertyPageHeader();
            this.tabProperties.SuspendLayout();
            this.tabPageImport.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.tabPageExportToFile.SuspendLayout();
            this.tabPageEncryption.SuspendLayout();
            this.tabPageDecrypt.SuspendLayout();
            this.tabPageAnon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeanonInfo)).BeginInit();
            this.tabPageSqlSettings.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageLegacyFS.SuspendLayout();
            this.tabPageCopyData.SuspendLayout();
            this.tabPageEncryptDecrypt.SuspendLayout();
            this.tabPagePeriodFilter.SuspendLayout();
            this.groupBoxPeriodRange.SuspendLayout();
			this.tabPageCommitDeletion.SuspendLayout();
            this.tabPageSqlSettingsForExport.SuspendLayout();
            this.tabPageColumnsToExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.tabPageImport);
            this.tabProperties.Controls.Add(this.tabPageExportToFile);
            this.tabProperties.Controls.Add(this.tabPageSqlSettings);
            this.tabProperties.Controls.Add(this.tabPageData);
            this.tabProperties.Controls.Add(this.tabPageEncryption);
            this.tabProperties.Controls.Add(this.tabPageDecrypt);
            this.tabProperties.Controls.Add(this.tabPageAnon);
            this.tabProperties.Controls.Add(this.tabPageLegacyFS);
            this.tabProperties.Controls.Add(this.tabPageCopyData);
            this.tabProperties.Controls.Add(this.tabPageEncryptDecrypt);
            this.tabProperties.Controls.Add(this.tabPagePeriodFilter);
			this.tabProperties.Controls.Add(this.tabPageCommitDeletion);
            this.tabProperties.Controls.Add(this.tabPageSqlSettingsForExport);
            this.tabProperties.Controls.Add(this.tabPageColumnsToExport);
            this.tabProperties.Location = new System.Drawing.Point(8, 9);
            // 
            // tabPageImport
            // 
            this.tabPageImport.Controls.Add(this.btnImportBrowse);
            this.tabPageImport.Controls.Add(this.edImportFolder);
            this.tabPageImport.Controls.Add(this.lblFolder);
            this.tabPageImport.Controls.Add(this.propertyPageHeader1);
            this.tabPageImport.Location = new System.Drawing.Point(4, 22);
            this.tabPageImport.Name = "tabPageImport";
            this.tabPageImport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImport.Size = new System.Drawing.Size(373, 335);
            this.tabPageImport.TabIndex = 0;
            this.tabPageImport.Text = "Import Folder";
            this.tabPageImport.UseVisualStyleBackColor = true;
            // 
            // btnImportBrowse
            // 
            this.btnImportBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportBrowse.Location = new System.Drawing.Point(292, 100);
            this.btnImportBrowse.Name = "btnImportBrowse";
            this.btnImportBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnImportBrowse.TabIndex = 5;
            this.btnImportBrowse.Text = "&Browse...";
            this.btnImportBrowse.UseVisualStyleBackColor = true;
            this.btnImportBrowse.Click += new System.EventHandler(this.btnImportBrowse_Click);
            // 
            // edImportFolder
            // 
            this.edImportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edImportFolder.Location = new System.Drawing.Point(9, 74);
            this.edImportFolder.Name = "edImportFolder";
            this.edImportFolder.Size = new System.Drawing.Size(358, 20);
            this.edImportFolder.TabIndex = 4;
            this.edImportFolder.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(6, 58);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(215, 13);
            this.lblFolder.TabIndex = 3;
            this.lblFolder.Text = "&Specify the folder containing the export files:";
            // 
            // propertyPageHeader1
            // 
            this.propertyPageHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader1.Image = global::EnterpriseMaintenance.Properties.Resources.dbImportFromFile;
            this.propertyPageHeader1.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader1.Name = "propertyPageHeader1";
            this.propertyPageHeader1.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader1.TabIndex = 0;
            this.propertyPageHeader1.TabStop = false;
            this.propertyPageHeader1.Title = "Select the folder from which to import data";
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.queryRestrictionsEditor);
            this.tabPageData.Controls.Add(this.propertyPageHeader2);
            this.tabPageData.Location = new System.Drawing.Point(4, 22);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageData.Size = new System.Drawing.Size(373, 335);
            this.tabPageData.TabIndex = 1;
            this.tabPageData.Text = "Data";
            this.tabPageData.UseVisualStyleBackColor = true;
            // 
            // queryRestrictionsEditor
            // 
            this.queryRestrictionsEditor.IsChanged = false;
            this.queryRestrictionsEditor.Location = new System.Drawing.Point(11, 61);
            this.queryRestrictionsEditor.Name = "queryRestrictionsEditor";
            this.queryRestrictionsEditor.Size = new System.Drawing.Size(349, 266);
            this.queryRestrictionsEditor.TabIndex = 1;
            this.queryRestrictionsEditor.ValidateConditionsMessage = null;
            this.queryRestrictionsEditor.DataChanged += new System.EventHandler(this.DataChanged);
            // 
            // propertyPageHeader2
            // 
            this.propertyPageHeader2.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader2.Image = global::EnterpriseMaintenance.Properties.Resources.dbFilter;
            this.propertyPageHeader2.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader2.Name = "propertyPageHeader2";
            this.propertyPageHeader2.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader2.TabIndex = 0;
            this.propertyPageHeader2.TabStop = false;
            this.propertyPageHeader2.Title = "Define a data filter. Only events matching the filter will be processed.";
            // 
            // tabPageExportToFile
            // 
            this.tabPageExportToFile.Controls.Add(this.button1);
            this.tabPageExportToFile.Controls.Add(this.edExportFolder);
            this.tabPageExportToFile.Controls.Add(this.label1);
            this.tabPageExportToFile.Controls.Add(this.propertyPageHeader3);
            this.tabPageExportToFile.Location = new System.Drawing.Point(4, 22);
            this.tabPageExportToFile.Name = "tabPageExportToFile";
            this.tabPageExportToFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExportToFile.Size = new System.Drawing.Size(373, 335);
            this.tabPageExportToFile.TabIndex = 2;
            this.tabPageExportToFile.Text = "Export Folder";
            this.tabPageExportToFile.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(292, 100);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "&Browse...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // edExportFolder
            // 
            this.edExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edExportFolder.Location = new System.Drawing.Point(9, 74);
            this.edExportFolder.Name = "edExportFolder";
            this.edExportFolder.Size = new System.Drawing.Size(358, 20);
            this.edExportFolder.TabIndex = 7;
            this.edExportFolder.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "&Specify the destination folder for the exported files:";
            // 
            // propertyPageHeader3
            // 
            this.propertyPageHeader3.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader3.Image = global::EnterpriseMaintenance.Properties.Resources.dbExportToFile;
            this.propertyPageHeader3.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader3.Name = "propertyPageHeader3";
            this.propertyPageHeader3.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader3.TabIndex = 1;
            this.propertyPageHeader3.TabStop = false;
            this.propertyPageHeader3.Title = "Select the folder where exported files will be placed.";
            // 
            // tabPageEncryption
            // 
            this.tabPageEncryption.Controls.Add(this.encryptDataControl1);
            this.tabPageEncryption.Controls.Add(this.propertyPageHeader6);
            this.tabPageEncryption.Location = new System.Drawing.Point(4, 22);
            this.tabPageEncryption.Name = "tabPageEncryption";
            this.tabPageEncryption.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEncryption.Size = new System.Drawing.Size(373, 335);
            this.tabPageEncryption.TabIndex = 5;
            this.tabPageEncryption.Text = "Data Protection";
            this.tabPageEncryption.UseVisualStyleBackColor = true;
            // 
            // encryptDataControl1
            // 
            this.encryptDataControl1.ChkEncryptDataText = "&Encrypt exported data using the following password:";
            this.encryptDataControl1.EncryptDescriptionText = "In order to protect your data you can password protect the exported files by sele" +
                "cting the option below:";
            this.encryptDataControl1.IsChkEncryptData = false;
            this.encryptDataControl1.IsChkEncryptDataEnabled = true;
            this.encryptDataControl1.IsNoteControlVisible = false;
            this.encryptDataControl1.Location = new System.Drawing.Point(6, 61);
            this.encryptDataControl1.Name = "encryptDataControl1";
            this.encryptDataControl1.Password = "";
            this.encryptDataControl1.Size = new System.Drawing.Size(361, 197);
            this.encryptDataControl1.TabIndex = 1;
            this.encryptDataControl1.DataChanged += new System.EventHandler(this.encryptDataControl1_DataChanged);
            // 
            // propertyPageHeader6
            // 
            this.propertyPageHeader6.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader6.Image = global::EnterpriseMaintenance.Properties.Resources.lock32;
            this.propertyPageHeader6.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader6.Name = "propertyPageHeader6";
            this.propertyPageHeader6.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader6.TabIndex = 0;
            this.propertyPageHeader6.TabStop = false;
            this.propertyPageHeader6.Title = "Specify data encryption options";
            // 
            // tabPageDecrypt
            // 
            this.tabPageDecrypt.Controls.Add(this.decryptDataControl);
            this.tabPageDecrypt.Controls.Add(this.propertyPageHeader7);
            this.tabPageDecrypt.Location = new System.Drawing.Point(4, 22);
            this.tabPageDecrypt.Name = "tabPageDecrypt";
            this.tabPageDecrypt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDecrypt.Size = new System.Drawing.Size(373, 335);
            this.tabPageDecrypt.TabIndex = 6;
            this.tabPageDecrypt.Text = "Data Protection";
            this.tabPageDecrypt.UseVisualStyleBackColor = true;
            this.tabPageDecrypt.Enter += new System.EventHandler(this.tabPageDecrypt_Enter);
            // 
            // decryptDataControl
            // 
            this.decryptDataControl.DecryptDescriptionText = "If the files are password protected select the option below and enter the passwor" +
                "d that will be used to decrypt the files:";
            this.decryptDataControl.IsChkEncryptDataChecked = false;
            this.decryptDataControl.IsChkEncryptDataEnabled = true;
            this.decryptDataControl.IsEdConfirmPassVisible = false;
            this.decryptDataControl.IsEdPasswordEnabled = false;
            this.decryptDataControl.IsLabelConfirmPassVisible = false;
            this.decryptDataControl.IsLblPasswordEnabled = true;
            this.decryptDataControl.Location = new System.Drawing.Point(10, 65);
            this.decryptDataControl.Name = "decryptDataControl";
            this.decryptDataControl.Password = "";
            this.decryptDataControl.Size = new System.Drawing.Size(357, 210);
            this.decryptDataControl.TabIndex = 2;
            this.decryptDataControl.DataChanged += new System.EventHandler(this.DataChanged);
            // 
            // propertyPageHeader7
            // 
            this.propertyPageHeader7.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader7.Image = global::EnterpriseMaintenance.Properties.Resources.lock32;
            this.propertyPageHeader7.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader7.Name = "propertyPageHeader7";
            this.propertyPageHeader7.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader7.TabIndex = 1;
            this.propertyPageHeader7.TabStop = false;
            this.propertyPageHeader7.Title = "Specify data decryption options";
            // 
            // tabPageAnon
            // 
            this.tabPageAnon.Controls.Add(this.pictureBoxDeanonInfo);
            this.tabPageAnon.Controls.Add(this.labelDeanonymizeInfoMess);
            this.tabPageAnon.Controls.Add(this.anonDataControl);
            this.tabPageAnon.Controls.Add(this.propertyPageHeader8);
            this.tabPageAnon.Location = new System.Drawing.Point(4, 22);
            this.tabPageAnon.Name = "tabPageAnon";
            this.tabPageAnon.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAnon.Size = new System.Drawing.Size(373, 335);
            this.tabPageAnon.TabIndex = 7;
            this.tabPageAnon.Text = "Anonymization Options";
            this.tabPageAnon.UseVisualStyleBackColor = true;
            // 
            // pictureBoxDeanonInfo
            // 
            this.pictureBoxDeanonInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxDeanonInfo.Location = new System.Drawing.Point(26, 283);
            this.pictureBoxDeanonInfo.Name = "pictureBoxDeanonInfo";
            this.pictureBoxDeanonInfo.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDeanonInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxDeanonInfo.TabIndex = 20;
            this.pictureBoxDeanonInfo.TabStop = false;
            this.pictureBoxDeanonInfo.Visible = false;
            // 
            // labelDeanonymizeInfoMess
            // 
            this.labelDeanonymizeInfoMess.Location = new System.Drawing.Point(48, 283);
            this.labelDeanonymizeInfoMess.Name = "labelDeanonymizeInfoMess";
            this.labelDeanonymizeInfoMess.Size = new System.Drawing.Size(311, 49);
            this.labelDeanonymizeInfoMess.TabIndex = 19;
            this.labelDeanonymizeInfoMess.Text = "labelDeanonymize";
            this.labelDeanonymizeInfoMess.Visible = false;
            // 
            // anonDataControl
            // 
            this.anonDataControl.IsDecryptAnonymizedChecked = false;
            this.anonDataControl.IsDecryptAnonymizedEnabled = true;
            this.anonDataControl.IsDecryptAnonymizedSecChecked = false;
            this.anonDataControl.IsDecryptAnonymizedSecEnabled = false;
            this.anonDataControl.Location = new System.Drawing.Point(6, 57);
            this.anonDataControl.Name = "anonDataControl";
            this.anonDataControl.Pass1 = "";
            this.anonDataControl.Pass2 = "";
            this.anonDataControl.Size = new System.Drawing.Size(363, 223);
            this.anonDataControl.TabIndex = 1;
            this.anonDataControl.DataChanged += new System.EventHandler(this.DataChanged);
            // 
            // propertyPageHeader8
            // 
            this.propertyPageHeader8.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader8.Image = global::EnterpriseMaintenance.Properties.Resources.lock32;
            this.propertyPageHeader8.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader8.Name = "propertyPageHeader8";
            this.propertyPageHeader8.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader8.TabIndex = 0;
            this.propertyPageHeader8.TabStop = false;
            this.propertyPageHeader8.Title = "Decrypt strong level protected anonymized data";
            // 
            // tabPageSqlSettings
            // 
            this.tabPageSqlSettings.Controls.Add(this.propertyPageHeader4);
            this.tabPageSqlSettings.Controls.Add(this.groupBox2);
            this.tabPageSqlSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSqlSettings.Name = "tabPageSqlSettings";
            this.tabPageSqlSettings.Size = new System.Drawing.Size(373, 335);
            this.tabPageSqlSettings.TabIndex = 8;
            this.tabPageSqlSettings.Text = "SQL Server Settings";
            this.tabPageSqlSettings.UseVisualStyleBackColor = true;
            // 
            // propertyPageHeader4
            // 
            this.propertyPageHeader4.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader4.Image = global::EnterpriseMaintenance.Properties.Resources.dbExportToFile;
            this.propertyPageHeader4.Location = new System.Drawing.Point(0, 0);
            this.propertyPageHeader4.Name = "propertyPageHeader4";
            this.propertyPageHeader4.Size = new System.Drawing.Size(373, 52);
            this.propertyPageHeader4.TabIndex = 4;
            this.propertyPageHeader4.TabStop = false;
            this.propertyPageHeader4.Title = "Select the database from which to import the data.";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edDatabase);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.edPassword);
            this.groupBox2.Controls.Add(this.lblPassword);
            this.groupBox2.Controls.Add(this.edUser);
            this.groupBox2.Controls.Add(this.lblUser);
            this.groupBox2.Controls.Add(this.rbSQL);
            this.groupBox2.Controls.Add(this.rbWindows);
            this.groupBox2.Controls.Add(this.cbServer);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(8, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 183);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // edDatabase
            // 
            this.edDatabase.BackColor = System.Drawing.SystemColors.Window;
            this.edDatabase.Location = new System.Drawing.Point(92, 75);
            this.edDatabase.MaxLength = 255;
            this.edDatabase.Name = "edDatabase";
            this.edDatabase.Size = new System.Drawing.Size(236, 20);
            this.edDatabase.TabIndex = 4;
            this.edDatabase.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(6, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "&Database:";
            // 
            // edPassword
            // 
            this.edPassword.BackColor = System.Drawing.SystemColors.Window;
            this.edPassword.Enabled = false;
            this.edPassword.Location = new System.Drawing.Point(94, 158);
            this.edPassword.MaxLength = 255;
            this.edPassword.Name = "edPassword";
            this.edPassword.PasswordChar = '*';
            this.edPassword.Size = new System.Drawing.Size(234, 20);
            this.edPassword.TabIndex = 10;
            this.edPassword.UseSystemPasswordChar = true;
            this.edPassword.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(26, 161);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "&Password:";
            // 
            // edUser
            // 
            this.edUser.BackColor = System.Drawing.SystemColors.Window;
            this.edUser.Enabled = false;
            this.edUser.Location = new System.Drawing.Point(94, 132);
            this.edUser.MaxLength = 255;
            this.edUser.Name = "edUser";
            this.edUser.Size = new System.Drawing.Size(234, 20);
            this.edUser.TabIndex = 8;
            this.edUser.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUser.Location = new System.Drawing.Point(26, 133);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(32, 13);
            this.lblUser.TabIndex = 7;
            this.lblUser.Text = "Us&er:";
            // 
            // rbSQL
            // 
            this.rbSQL.AutoSize = true;
            this.rbSQL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSQL.Location = new System.Drawing.Point(176, 105);
            this.rbSQL.Name = "rbSQL";
            this.rbSQL.Size = new System.Drawing.Size(172, 17);
            this.rbSQL.TabIndex = 6;
            this.rbSQL.Text = "Use S&QL Server authentication";
            this.rbSQL.UseVisualStyleBackColor = true;
            this.rbSQL.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rbWindows
            // 
            this.rbWindows.AutoSize = true;
            this.rbWindows.Checked = true;
            this.rbWindows.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbWindows.Location = new System.Drawing.Point(9, 105);
            this.rbWindows.Name = "rbWindows";
            this.rbWindows.Size = new System.Drawing.Size(161, 17);
            this.rbWindows.TabIndex = 5;
            this.rbWindows.TabStop = true;
            this.rbWindows.Text = "&Use Windows authentication";
            this.rbWindows.UseVisualStyleBackColor = true;
            this.rbWindows.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // cbServer
            // 
            this.cbServer.FormattingEnabled = true;
            this.cbServer.Location = new System.Drawing.Point(92, 48);
            this.cbServer.MaxLength = 255;
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(236, 21);
            this.cbServer.TabIndex = 2;
            this.cbServer.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(6, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "&Server:";
            // 
            // label9
            // 
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(6, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(342, 32);
            this.label9.TabIndex = 0;
            this.label9.Text = "Please specify the name or IP of the machine containing the SQL Server / MSDE dat" +
                "abase to use:";
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // tabPageLegacyFS
            // 
            this.tabPageLegacyFS.Controls.Add(this.propertyPageHeader5);
            this.tabPageLegacyFS.Controls.Add(this.label6);
            this.tabPageLegacyFS.Controls.Add(this.comboBoxDlibName);
            this.tabPageLegacyFS.Controls.Add(this.label15);
            this.tabPageLegacyFS.Controls.Add(this.btnBrowseForDLib);
            this.tabPageLegacyFS.Controls.Add(this.textBoxPathToDLib);
            this.tabPageLegacyFS.Controls.Add(this.labelPath);
            this.tabPageLegacyFS.Location = new System.Drawing.Point(4, 22);
            this.tabPageLegacyFS.Name = "tabPageLegacyFS";
            this.tabPageLegacyFS.Size = new System.Drawing.Size(373, 335);
            this.tabPageLegacyFS.TabIndex = 9;
            this.tabPageLegacyFS.Text = "Legacy file storage";
            this.tabPageLegacyFS.UseVisualStyleBackColor = true;
            // 
            // propertyPageHeader5
            // 
            this.propertyPageHeader5.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader5.Image = global::EnterpriseMaintenance.Properties.Resources.dbImportFromFile;
            this.propertyPageHeader5.Location = new System.Drawing.Point(0, 0);
            this.propertyPageHeader5.Name = "propertyPageHeader5";
            this.propertyPageHeader5.Size = new System.Drawing.Size(373, 52);
            this.propertyPageHeader5.TabIndex = 37;
            this.propertyPageHeader5.TabStop = false;
            this.propertyPageHeader5.Title = "Select legacy file storage path and name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Name";
            // 
            // comboBoxDlibName
            // 
            this.comboBoxDlibName.FormattingEnabled = true;
            this.comboBoxDlibName.Location = new System.Drawing.Point(62, 125);
            this.comboBoxDlibName.Name = "comboBoxDlibName";
            this.comboBoxDlibName.Size = new System.Drawing.Size(288, 21);
            this.comboBoxDlibName.TabIndex = 35;
            this.comboBoxDlibName.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            this.comboBoxDlibName.SelectedValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(276, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "Specify the storage folder path from where to import data.";
            // 
            // btnBrowseForDLib
            // 
            this.btnBrowseForDLib.Location = new System.Drawing.Point(275, 97);
            this.btnBrowseForDLib.Name = "btnBrowseForDLib";
            this.btnBrowseForDLib.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseForDLib.TabIndex = 33;
            this.btnBrowseForDLib.Text = "Browse...";
            this.btnBrowseForDLib.UseVisualStyleBackColor = true;
            this.btnBrowseForDLib.Click += new System.EventHandler(this.btnBrowseForDLib_Click);
            // 
            // textBoxPathToDLib
            // 
            this.textBoxPathToDLib.Location = new System.Drawing.Point(62, 71);
            this.textBoxPathToDLib.Name = "textBoxPathToDLib";
            this.textBoxPathToDLib.Size = new System.Drawing.Size(288, 20);
            this.textBoxPathToDLib.TabIndex = 32;
            this.textBoxPathToDLib.TextChanged += new System.EventHandler(this.textBoxPathToDLib_TextChanged);
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(4, 74);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(32, 13);
            this.labelPath.TabIndex = 31;
            this.labelPath.Text = "Path:";
            // 
            // tabPageCopyData
            // 
            this.tabPageCopyData.Controls.Add(this.copyDatabaseControl1);
            this.tabPageCopyData.Controls.Add(this.propertyPageHeader9);
            this.tabPageCopyData.Location = new System.Drawing.Point(4, 22);
            this.tabPageCopyData.Name = "tabPageCopyData";
            this.tabPageCopyData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCopyData.Size = new System.Drawing.Size(373, 335);
            this.tabPageCopyData.TabIndex = 10;
            this.tabPageCopyData.Text = "Copy Data";
            this.tabPageCopyData.UseVisualStyleBackColor = true;
            // 
            // copyDatabaseControl1
            // 
            this.copyDatabaseControl1.FromDatabaseName = "";
            this.copyDatabaseControl1.FromDatabasePath = "";
            this.copyDatabaseControl1.IsMainDBFromChecked = true;
            this.copyDatabaseControl1.IsMainDBToChecked = false;
            this.copyDatabaseControl1.IsOtherDBFromChecked = false;
            this.copyDatabaseControl1.IsOtherDBToChecked = true;
            this.copyDatabaseControl1.Location = new System.Drawing.Point(3, 52);
            this.copyDatabaseControl1.Name = "copyDatabaseControl1";
            this.copyDatabaseControl1.Size = new System.Drawing.Size(361, 254);
            this.copyDatabaseControl1.TabIndex = 1;
            this.copyDatabaseControl1.ToDatabaseName = "";
            this.copyDatabaseControl1.ToDatabasePath = "";
            this.copyDatabaseControl1.DataChanged += new System.EventHandler(this.DataChanged);
            // 
            // propertyPageHeader9
            // 
            this.propertyPageHeader9.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader9.Image = global::EnterpriseMaintenance.Properties.Resources.dbExportToDb;
            this.propertyPageHeader9.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader9.Name = "propertyPageHeader9";
            this.propertyPageHeader9.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader9.TabIndex = 0;
            this.propertyPageHeader9.TabStop = false;
            this.propertyPageHeader9.Title = "Copy data from a database to another database";
            // 
            // encryptDataControl
            // 
            this.encryptDataControl.ChkEncryptDataText = "&Encrypt exported data using the following password:";
            this.encryptDataControl.EncryptDescriptionText = "Destination";
            this.encryptDataControl.IsChkEncryptData = false;
            this.encryptDataControl.IsChkEncryptDataEnabled = true;
            this.encryptDataControl.IsNoteControlVisible = false;
            this.encryptDataControl.Location = new System.Drawing.Point(3, 198);
            this.encryptDataControl.Name = "encryptDataControl";
            this.encryptDataControl.Password = "";
            this.encryptDataControl.Size = new System.Drawing.Size(367, 131);
            this.encryptDataControl.TabIndex = 2;
            this.encryptDataControl.DataChanged += new System.EventHandler(this.encryptDataControlCopyData_DataChanged);
            // 
            // tabPageEncryptDecrypt
            // 
            this.tabPageEncryptDecrypt.Controls.Add(this.labelSeparator);
            this.tabPageEncryptDecrypt.Controls.Add(this.decryptDataControl1);
            this.tabPageEncryptDecrypt.Controls.Add(this.encryptDataControl);
            this.tabPageEncryptDecrypt.Controls.Add(this.propertyPageHeader10);
            this.tabPageEncryptDecrypt.Location = new System.Drawing.Point(4, 22);
            this.tabPageEncryptDecrypt.Name = "tabPageEncryptDecrypt";
            this.tabPageEncryptDecrypt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEncryptDecrypt.Size = new System.Drawing.Size(373, 335);
            this.tabPageEncryptDecrypt.TabIndex = 11;
            this.tabPageEncryptDecrypt.Text = "Encrypt/Decrypt Data";
            this.tabPageEncryptDecrypt.UseVisualStyleBackColor = true;
            this.tabPageEncryptDecrypt.Enter += new System.EventHandler(this.tabPageEncryptDecrypt_Enter);
            // 
            // labelSeparator
            // 
            this.labelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator.Location = new System.Drawing.Point(3, 190);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(370, 2);
            this.labelSeparator.TabIndex = 4;
            this.labelSeparator.Text = "label1";
            // 
            // decryptDataControl1
            // 
            this.decryptDataControl1.DecryptDescriptionText = "Source";
            this.decryptDataControl1.IsChkEncryptDataChecked = false;
            this.decryptDataControl1.IsChkEncryptDataEnabled = true;
            this.decryptDataControl1.IsEdConfirmPassVisible = false;
            this.decryptDataControl1.IsEdPasswordEnabled = false;
            this.decryptDataControl1.IsLabelConfirmPassVisible = false;
            this.decryptDataControl1.IsLblPasswordEnabled = true;
            this.decryptDataControl1.Location = new System.Drawing.Point(3, 56);
            this.decryptDataControl1.Name = "decryptDataControl1";
            this.decryptDataControl1.Password = "";
            this.decryptDataControl1.Size = new System.Drawing.Size(364, 131);
            this.decryptDataControl1.TabIndex = 3;
            this.decryptDataControl1.DataChanged += new System.EventHandler(this.decryptDataControlCopyData_DataChanged);
            // 
            // propertyPageHeader10
            // 
            this.propertyPageHeader10.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader10.Image = global::EnterpriseMaintenance.Properties.Resources.lock32;
            this.propertyPageHeader10.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader10.Name = "propertyPageHeader10";
            this.propertyPageHeader10.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader10.TabIndex = 0;
            this.propertyPageHeader10.TabStop = false;
            this.propertyPageHeader10.Title = "Source data decryption and destination data encryption";
            // 
            // tabPagePeriodFilter
            // 
            this.tabPagePeriodFilter.Controls.Add(this.buttonAdvanced);
            this.tabPagePeriodFilter.Controls.Add(this.labelMarkAsDeleted);
            this.tabPagePeriodFilter.Controls.Add(this.checkBoxMarkAsDeleted);
            this.tabPagePeriodFilter.Controls.Add(this.groupBoxPeriodRange);
            this.tabPagePeriodFilter.Controls.Add(this.checkBoxExportAll);
            this.tabPagePeriodFilter.Controls.Add(this.propertyPageHeader11);
            this.tabPagePeriodFilter.Location = new System.Drawing.Point(4, 22);
            this.tabPagePeriodFilter.Name = "tabPagePeriodFilter";
            this.tabPagePeriodFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePeriodFilter.Size = new System.Drawing.Size(373, 335);
            this.tabPagePeriodFilter.TabIndex = 12;
            this.tabPagePeriodFilter.Text = "Filter Data";
            this.tabPagePeriodFilter.UseVisualStyleBackColor = true;
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Location = new System.Drawing.Point(288, 68);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(79, 23);
            this.buttonAdvanced.TabIndex = 14;
            this.buttonAdvanced.Text = "Advanced...";
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // labelMarkAsDeleted
            // 
            this.labelMarkAsDeleted.Location = new System.Drawing.Point(18, 247);
            this.labelMarkAsDeleted.Name = "labelMarkAsDeleted";
            this.labelMarkAsDeleted.Size = new System.Drawing.Size(336, 28);
            this.labelMarkAsDeleted.TabIndex = 13;
            this.labelMarkAsDeleted.Text = "The exported/copied events will be marked as deleted and will be hidden from the" +
                " source database.";
            // 
            // checkBoxMarkAsDeleted
            // 
            this.checkBoxMarkAsDeleted.AutoSize = true;
            this.checkBoxMarkAsDeleted.Location = new System.Drawing.Point(6, 227);
            this.checkBoxMarkAsDeleted.Name = "checkBoxMarkAsDeleted";
            this.checkBoxMarkAsDeleted.Size = new System.Drawing.Size(137, 17);
            this.checkBoxMarkAsDeleted.TabIndex = 12;
            this.checkBoxMarkAsDeleted.Text = "Mark events as deleted";
            this.checkBoxMarkAsDeleted.UseVisualStyleBackColor = true;
            this.checkBoxMarkAsDeleted.CheckedChanged += new System.EventHandler(this.checkBoxMarkAsDeleted_CheckedChanged);
            // 
            // groupBoxPeriodRange
            // 
            this.groupBoxPeriodRange.Controls.Add(this.maintenanceDateRangeOlderThan);
            this.groupBoxPeriodRange.Controls.Add(this.maintenanceDateRangeInTheLast);
            this.groupBoxPeriodRange.Controls.Add(this.radioButtonOlderThan);
            this.groupBoxPeriodRange.Controls.Add(this.radioButtonInTheLast);
            this.groupBoxPeriodRange.Enabled = false;
            this.groupBoxPeriodRange.Location = new System.Drawing.Point(6, 90);
            this.groupBoxPeriodRange.Name = "groupBoxPeriodRange";
            this.groupBoxPeriodRange.Size = new System.Drawing.Size(361, 121);
            this.groupBoxPeriodRange.TabIndex = 11;
            this.groupBoxPeriodRange.TabStop = false;
            // 
            // maintenanceDateRangeOlderThan
            // 
            this.maintenanceDateRangeOlderThan.DescriptionText = "<Description>";
            this.maintenanceDateRangeOlderThan.DescriptionVisible = false;
            this.maintenanceDateRangeOlderThan.Location = new System.Drawing.Point(124, 10);
            this.maintenanceDateRangeOlderThan.Name = "maintenanceDateRangeOlderThan";
            this.maintenanceDateRangeOlderThan.OccurrenceRange = "Days";
            this.maintenanceDateRangeOlderThan.PeriodRange = "7";
            this.maintenanceDateRangeOlderThan.Size = new System.Drawing.Size(220, 51);
            this.maintenanceDateRangeOlderThan.TabIndex = 6;
            this.maintenanceDateRangeOlderThan.DataChanged += new System.EventHandler(this.maintenanceDateRangeOlderThan_DataChanged);
            // 
            // maintenanceDateRangeInTheLast
            // 
            this.maintenanceDateRangeInTheLast.DescriptionText = "<Description>";
            this.maintenanceDateRangeInTheLast.DescriptionVisible = false;
            this.maintenanceDateRangeInTheLast.Location = new System.Drawing.Point(124, 54);
            this.maintenanceDateRangeInTheLast.Name = "maintenanceDateRangeInTheLast";
            this.maintenanceDateRangeInTheLast.OccurrenceRange = "Days";
            this.maintenanceDateRangeInTheLast.PeriodRange = "7";
            this.maintenanceDateRangeInTheLast.Size = new System.Drawing.Size(220, 51);
            this.maintenanceDateRangeInTheLast.TabIndex = 7;
            this.maintenanceDateRangeInTheLast.DataChanged += new System.EventHandler(this.maintenanceDateRangeInTheLast_DataChanged);
            // 
            // radioButtonOlderThan
            // 
            this.radioButtonOlderThan.AutoSize = true;
            this.radioButtonOlderThan.Checked = true;
            this.radioButtonOlderThan.Location = new System.Drawing.Point(13, 31);
            this.radioButtonOlderThan.Name = "radioButtonOlderThan";
            this.radioButtonOlderThan.Size = new System.Drawing.Size(111, 17);
            this.radioButtonOlderThan.TabIndex = 3;
            this.radioButtonOlderThan.TabStop = true;
            this.radioButtonOlderThan.Text = "Events older than:";
            this.radioButtonOlderThan.UseVisualStyleBackColor = true;
            this.radioButtonOlderThan.CheckedChanged += new System.EventHandler(this.radioButtonOlderThan_CheckedChanged);
            // 
            // radioButtonInTheLast
            // 
            this.radioButtonInTheLast.AutoSize = true;
            this.radioButtonInTheLast.Location = new System.Drawing.Point(15, 76);
            this.radioButtonInTheLast.Name = "radioButtonInTheLast";
            this.radioButtonInTheLast.Size = new System.Drawing.Size(109, 17);
            this.radioButtonInTheLast.TabIndex = 4;
            this.radioButtonInTheLast.Text = "Events in the last:";
            this.radioButtonInTheLast.UseVisualStyleBackColor = true;
            this.radioButtonInTheLast.CheckedChanged += new System.EventHandler(this.radioButtonInTheLast_CheckedChanged);
            // 
            // checkBoxExportAll
            // 
            this.checkBoxExportAll.AutoSize = true;
            this.checkBoxExportAll.Checked = true;
            this.checkBoxExportAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExportAll.Location = new System.Drawing.Point(6, 74);
            this.checkBoxExportAll.Name = "checkBoxExportAll";
            this.checkBoxExportAll.Size = new System.Drawing.Size(104, 17);
            this.checkBoxExportAll.TabIndex = 10;
            this.checkBoxExportAll.Text = "Export all events";
            this.checkBoxExportAll.UseVisualStyleBackColor = true;
            this.checkBoxExportAll.CheckedChanged += new System.EventHandler(this.checkBoxExportAll_CheckedChanged);
            // 
            // propertyPageHeader11
            // 
            this.propertyPageHeader11.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader11.Image = global::EnterpriseMaintenance.Properties.Resources.dbFilter;
            this.propertyPageHeader11.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader11.Name = "propertyPageHeader11";
            this.propertyPageHeader11.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader11.TabIndex = 0;
            this.propertyPageHeader11.TabStop = false;
            this.propertyPageHeader11.Title = "Export events based on a specific period. Use the advanced option to and more com" +
                "plex filters.";
            // 
			// tabPageCommitDeletion
			// 
			this.tabPageCommitDeletion.Controls.Add(this.selectDLibDatabaseControlDeletion);
			this.tabPageCommitDeletion.Controls.Add(this.propertyPageHeader12);
			this.tabPageCommitDeletion.Location = new System.Drawing.Point(4, 22);
			this.tabPageCommitDeletion.Name = "tabPageCommitDeletion";
			this.tabPageCommitDeletion.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCommitDeletion.Size = new System.Drawing.Size(373, 335);
			this.tabPageCommitDeletion.TabIndex = 13;
			this.tabPageCommitDeletion.Text = "Commit deletion";
			this.tabPageCommitDeletion.UseVisualStyleBackColor = true;
            // 
            // selectDLibDatabaseControlDeletion
            // 
            this.selectDLibDatabaseControlDeletion.DatabaseName = "";
            this.selectDLibDatabaseControlDeletion.DescriptionText = "Please select the database from which to physically delete events.";
            this.selectDLibDatabaseControlDeletion.FolderPath = "";
            this.selectDLibDatabaseControlDeletion.IsMainDatabaseChecked = true;
            this.selectDLibDatabaseControlDeletion.IsOtherDatabaseChecked = false;
            this.selectDLibDatabaseControlDeletion.Location = new System.Drawing.Point(6, 61);
            this.selectDLibDatabaseControlDeletion.Name = "selectDLibDatabaseControlDeletion";
            this.selectDLibDatabaseControlDeletion.Size = new System.Drawing.Size(361, 161);
            this.selectDLibDatabaseControlDeletion.TabIndex = 2;
            this.selectDLibDatabaseControlDeletion.DataChanged += new System.EventHandler(this.selectDLibDatabaseControlDeletion_DataChanged);
            // 
            // propertyPageHeader12
            // 
            this.propertyPageHeader12.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader12.Image = global::EnterpriseMaintenance.Properties.Resources.dbDelete;
            this.propertyPageHeader12.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader12.Name = "propertyPageHeader12";
            this.propertyPageHeader12.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader12.TabIndex = 0;
            this.propertyPageHeader12.TabStop = false;
            this.propertyPageHeader12.Title = "Physically delete events that are marked as deleted. ";
            // 
            // tabPageSqlSettingsForExport
            // 
            this.tabPageSqlSettingsForExport.Controls.Add(this.databaseSettingsScheduled);
            this.tabPageSqlSettingsForExport.Controls.Add(this.propertyPageHeader13);
            this.tabPageSqlSettingsForExport.Location = new System.Drawing.Point(4, 22);
            this.tabPageSqlSettingsForExport.Name = "tabPageSqlSettingsForExport";
            this.tabPageSqlSettingsForExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSqlSettingsForExport.Size = new System.Drawing.Size(373, 335);
            this.tabPageSqlSettingsForExport.TabIndex = 14;
            this.tabPageSqlSettingsForExport.Text = "SQL Server Settings";
            this.tabPageSqlSettingsForExport.UseVisualStyleBackColor = true;
            this.tabPageSqlSettingsForExport.Leave += new System.EventHandler(this.tabPageSqlSettingsForExport_Leave);
            // 
            // databaseSettingsScheduled
            // 
            this.databaseSettingsScheduled.DataBaseName = "";
            this.databaseSettingsScheduled.HasConnectionSucceeded = false;
            this.databaseSettingsScheduled.HasUseExistingTable = false;
            this.databaseSettingsScheduled.HasUseNewTable = false;
            this.databaseSettingsScheduled.IsSqlAuthentication = false;
            this.databaseSettingsScheduled.IsWorkerTestConnectionEnded = false;
            this.databaseSettingsScheduled.Location = new System.Drawing.Point(6, 61);
            this.databaseSettingsScheduled.Name = "databaseSettingsScheduled";
            this.databaseSettingsScheduled.Password = "";
            this.databaseSettingsScheduled.ServerName = "";
            this.databaseSettingsScheduled.Size = new System.Drawing.Size(358, 250);
            this.databaseSettingsScheduled.TabIndex = 6;
            this.databaseSettingsScheduled.TableName = "";
            this.databaseSettingsScheduled.UserName = "";
            this.databaseSettingsScheduled.WasConnectionVerified = false;
            this.databaseSettingsScheduled.WasTestConnectionAborted = false;
            this.databaseSettingsScheduled.ConnectionTestFinished += new System.EventHandler(this.databaseSettingsScheduled_ConnectionTestFinished);
            this.databaseSettingsScheduled.ConnectionTestStarted += new System.EventHandler(this.databaseSettingsScheduled_ConnectionTestStarted);
            this.databaseSettingsScheduled.DataChanged += new System.EventHandler(this.databaseSettingsScheduled_DataChanged);
            // 
            // propertyPageHeader13
            // 
            this.propertyPageHeader13.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader13.Image = global::EnterpriseMaintenance.Properties.Resources.dbExportToFile;
            this.propertyPageHeader13.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader13.Name = "propertyPageHeader13";
            this.propertyPageHeader13.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader13.TabIndex = 5;
            this.propertyPageHeader13.TabStop = false;
            this.propertyPageHeader13.Title = "Select the SQL database and table where to export data.";
            // 
            // tabPageColumnsToExport
            // 
            this.tabPageColumnsToExport.Controls.Add(this.databaseColumnsScheduled);
            this.tabPageColumnsToExport.Controls.Add(this.propertyPageHeader14);
            this.tabPageColumnsToExport.Location = new System.Drawing.Point(4, 22);
            this.tabPageColumnsToExport.Name = "tabPageColumnsToExport";
            this.tabPageColumnsToExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColumnsToExport.Size = new System.Drawing.Size(373, 335);
            this.tabPageColumnsToExport.TabIndex = 15;
            this.tabPageColumnsToExport.Text = "Select columns";
            this.tabPageColumnsToExport.UseVisualStyleBackColor = true;
            // 
            // databaseColumnsScheduled
            // 
            this.databaseColumnsScheduled.AreColumnsLoaded = false;
            this.databaseColumnsScheduled.IsExportAllColumnsChecked = false;
            this.databaseColumnsScheduled.IsExportDecriptionsChecked = false;
            this.databaseColumnsScheduled.IsSqlAuthentication = false;
            this.databaseColumnsScheduled.Location = new System.Drawing.Point(6, 61);
            this.databaseColumnsScheduled.Name = "databaseColumnsScheduled";
            this.databaseColumnsScheduled.Size = new System.Drawing.Size(358, 268);
            this.databaseColumnsScheduled.SqlDataBaseName = null;
            this.databaseColumnsScheduled.SqlPassword = null;
            this.databaseColumnsScheduled.SqlServerName = null;
            this.databaseColumnsScheduled.SqlTableName = null;
            this.databaseColumnsScheduled.SqlUserName = null;
            this.databaseColumnsScheduled.TabIndex = 6;
            this.databaseColumnsScheduled.DataChanged += new System.EventHandler(this.databaseColumnsScheduled_DataChanged);
            // 
            // propertyPageHeader14
            // 
            this.propertyPageHeader14.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyPageHeader14.Image = global::EnterpriseMaintenance.Properties.Resources.column;
            this.propertyPageHeader14.Location = new System.Drawing.Point(3, 3);
            this.propertyPageHeader14.Name = "propertyPageHeader14";
            this.propertyPageHeader14.Size = new System.Drawing.Size(367, 52);
            this.propertyPageHeader14.TabIndex = 5;
            this.propertyPageHeader14.TabStop = false;
            this.propertyPageHeader14.Title = "Choose which columns will be exported to the SQL table.";
            // 
            // DJobProperties
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 408);
            this.Name = "DJobProperties";
            this.Text = "Job Properties";
            this.SaveData += new CommonUtils.PropertyPage.PropertyPageBase.SaveDataDelegate(this.DJobProperties_SaveData);
            this.Load += new System.EventHandler(this.DJobProperties_Load);
            this.ValidateData += new CommonUtils.PropertyPage.PropertyPageBase.ValidateDataDelegate(this.DJobProperties_ValidateData);
            this.tabProperties.ResumeLayout(false);
            this.tabPageImport.ResumeLayout(false);
            this.tabPageImport.PerformLayout();
            this.tabPageData.ResumeLayout(false);
            this.tabPageExportToFile.ResumeLayout(false);
            this.tabPageExportToFile.PerformLayout();
            this.tabPageEncryption.ResumeLayout(false);
            this.tabPageDecrypt.ResumeLayout(false);
            this.tabPageAnon.ResumeLayout(false);
            this.tabPageAnon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeanonInfo)).EndInit();
            this.tabPageSqlSettings.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageLegacyFS.ResumeLayout(false);
            this.tabPageLegacyFS.PerformLayout();
            this.tabPageCopyData.ResumeLayout(false);
            this.tabPageEncryptDecrypt.ResumeLayout(false);
            this.tabPagePeriodFilter.ResumeLayout(false);
            this.tabPagePeriodFilter.PerformLayout();
            this.groupBoxPeriodRange.ResumeLayout(false);
            this.groupBoxPeriodRange.PerformLayout();
			this.tabPageCommitDeletion.ResumeLayout(false);
            this.tabPageSqlSettingsForExport.ResumeLayout(false);
            this.tabPageColumnsToExport.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabPage tabPageImport;
		private System.Windows.Forms.TabPage tabPageData;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader2;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader1;
		private System.Windows.Forms.TabPage tabPageExportToFile;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader3;
		private System.Windows.Forms.TabPage tabPageEncryption;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader6;
		private System.Windows.Forms.TabPage tabPageDecrypt;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader7;
		private Controls.DecryptDataControl decryptDataControl;
		private System.Windows.Forms.TabPage tabPageAnon;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader8;
		private Controls.DeAnonymizeDataControl anonDataControl;
		private System.Windows.Forms.TabPage tabPageSqlSettings;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox edDatabase;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox edPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox edUser;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.RadioButton rbSQL;
		private System.Windows.Forms.RadioButton rbWindows;
		private System.Windows.Forms.ComboBox cbServer;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnImportBrowse;
		private System.Windows.Forms.TextBox edImportFolder;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox edExportFolder;
		private System.Windows.Forms.Label label1;
		private CommonUtils.Reporter.QueryRestrictionsEditor queryRestrictionsEditor;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.TabPage tabPageLegacyFS;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxDlibName;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btnBrowseForDLib;
		private System.Windows.Forms.TextBox textBoxPathToDLib;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.TabPage tabPageCopyData;
		private CopyDatabaseControl copyDatabaseControl1;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader9;
		private System.Windows.Forms.TabPage tabPageEncryptDecrypt;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader10;
		private Controls.EncryptDataControl encryptDataControl;
		private Controls.DecryptDataControl decryptDataControl1;
		private System.Windows.Forms.Label labelSeparator;
		private System.Windows.Forms.PictureBox pictureBoxDeanonInfo;
		private System.Windows.Forms.Label labelDeanonymizeInfoMess;
		private System.Windows.Forms.TabPage tabPagePeriodFilter;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader11;
		private System.Windows.Forms.CheckBox checkBoxExportAll;
		private System.Windows.Forms.GroupBox groupBoxPeriodRange;
		private Controls.MaintenanceDateRange maintenanceDateRangeOlderThan;
		private Controls.MaintenanceDateRange maintenanceDateRangeInTheLast;
		private System.Windows.Forms.RadioButton radioButtonOlderThan;
		private System.Windows.Forms.RadioButton radioButtonInTheLast;
		private System.Windows.Forms.Label labelMarkAsDeleted;
		private System.Windows.Forms.CheckBox checkBoxMarkAsDeleted;
		private System.Windows.Forms.Button buttonAdvanced;
		private Controls.EncryptDataControl encryptDataControl1;
		private System.Windows.Forms.TabPage tabPageCommitDeletion;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader12;
		private Controls.SelectDLibDatabaseControl selectDLibDatabaseControlDeletion;
		private System.Windows.Forms.TabPage tabPageSqlSettingsForExport;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader13;
		private Controls.DatabaseSettings databaseSettingsScheduled;
		private System.Windows.Forms.TabPage tabPageColumnsToExport;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader14;
		private Controls.DataBaseColumnsControl databaseColumnsScheduled;
	}
}
