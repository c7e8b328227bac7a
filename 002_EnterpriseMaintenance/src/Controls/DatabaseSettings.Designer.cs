using System.ComponentModel;
using System.Windows.Forms;

namespace EnterpriseMaintenance.Controls
{
    partial class DatabaseSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GroupBox groupBoxDatabaseSettings;
        private TextBox textBoxDatabase;
        private Label label10;
        private TextBox textBoxPassword;
        private Label labelPassword;
        private TextBox textBoxUserName;
        private Label labelUser;
        private RadioButton radioButtonSQL;
        private RadioButton radioButtonWindows;
        private Label label7;
        private Label label9;
        private TextBox textBoxTableName;
        private Label label1;
        private Button buttonTestConnection;
        private TextBox textBoxServer;
        private BackgroundWorker backgroundWorkerTestConnection;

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
            this.groupBoxDatabaseSettings = new System.Windows.Forms.GroupBox();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.buttonTestConnection = new System.Windows.Forms.Button();
            this.textBoxTableName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDatabase = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.radioButtonSQL = new System.Windows.Forms.RadioButton();
            this.radioButtonWindows = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.backgroundWorkerTestConnection = new System.ComponentModel.BackgroundWorker();
            this.groupBoxDatabaseSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDatabaseSettings
            // 
            this.groupBoxDatabaseSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxDatabaseSettings.Controls.Add(this.textBoxServer);
            this.groupBoxDatabaseSettings.Controls.Add(this.buttonTestConnection);
            this.groupBoxDatabaseSettings.Controls.Add(this.textBoxTableName);
            this.groupBoxDatabaseSettings.Controls.Add(this.label1);
            this.groupBoxDatabaseSettings.Controls.Add(this.textBoxDatabase);
            this.groupBoxDatabaseSettings.Controls.Add(this.label10);
            this.groupBoxDatabaseSettings.Controls.Add(this.textBoxPassword);
            this.groupBoxDatabaseSettings.Controls.Add(this.labelPassword);
            this.groupBoxDatabaseSettings.Controls.Add(this.textBoxUserName);
            this.groupBoxDatabaseSettings.Controls.Add(this.labelUser);
            this.groupBoxDatabaseSettings.Controls.Add(this.radioButtonSQL);
            this.groupBoxDatabaseSettings.Controls.Add(this.radioButtonWindows);
            this.groupBoxDatabaseSettings.Controls.Add(this.label7);
            this.groupBoxDatabaseSettings.Controls.Add(this.label9);
            this.groupBoxDatabaseSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDatabaseSettings.Name = "groupBoxDatabaseSettings";
            this.groupBoxDatabaseSettings.Size = new System.Drawing.Size(351, 240);
            this.groupBoxDatabaseSettings.TabIndex = 3;
            this.groupBoxDatabaseSettings.TabStop = false;
            this.groupBoxDatabaseSettings.Text = "Database settings";
            // 
            // textBoxServer
            // 
            this.textBoxServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxServer.Location = new System.Drawing.Point(92, 49);
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new System.Drawing.Size(236, 20);
            this.textBoxServer.TabIndex = 2;
            this.textBoxServer.TextChanged += new System.EventHandler(this.TextBoxServer_TextChanged);
            // 
            // buttonTestConnection
            // 
            this.buttonTestConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTestConnection.Location = new System.Drawing.Point(234, 211);
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.buttonTestConnection.Size = new System.Drawing.Size(94, 23);
            this.buttonTestConnection.TabIndex = 13;
            this.buttonTestConnection.Text = "Test &connection";
            this.buttonTestConnection.UseVisualStyleBackColor = true;
            this.buttonTestConnection.Click += new System.EventHandler(this.ButtonTestConnection_Click);
            // 
            // textBoxTableName
            // 
            this.textBoxTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxTableName.Location = new System.Drawing.Point(92, 102);
            this.textBoxTableName.Name = "textBoxTableName";
            this.textBoxTableName.Size = new System.Drawing.Size(236, 20);
            this.textBoxTableName.TabIndex = 6;
            this.textBoxTableName.TextChanged += new System.EventHandler(this.TextBoxTableName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "&Table:";
            // 
            // textBoxDatabase
            // 
            this.textBoxDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxDatabase.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDatabase.Location = new System.Drawing.Point(92, 75);
            this.textBoxDatabase.MaxLength = 255;
            this.textBoxDatabase.Name = "textBoxDatabase";
            this.textBoxDatabase.Size = new System.Drawing.Size(236, 20);
            this.textBoxDatabase.TabIndex = 4;
            this.textBoxDatabase.TextChanged += new System.EventHandler(this.TextBoxDatabase_TextChanged);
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
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxPassword.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPassword.Enabled = false;
            this.textBoxPassword.Location = new System.Drawing.Point(94, 185);
            this.textBoxPassword.MaxLength = 255;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(234, 20);
            this.textBoxPassword.TabIndex = 12;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.TextBoxPassword_TextChanged);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPassword.Location = new System.Drawing.Point(26, 188);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(56, 13);
            this.labelPassword.TabIndex = 11;
            this.labelPassword.Text = "&Password:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxUserName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxUserName.Enabled = false;
            this.textBoxUserName.Location = new System.Drawing.Point(94, 157);
            this.textBoxUserName.MaxLength = 255;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(234, 20);
            this.textBoxUserName.TabIndex = 10;
            this.textBoxUserName.TextChanged += new System.EventHandler(this.TextBoxUserName_TextChanged);
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUser.Location = new System.Drawing.Point(26, 160);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(32, 13);
            this.labelUser.TabIndex = 9;
            this.labelUser.Text = "Us&er:";
            // 
            // radioButtonSQL
            // 
            this.radioButtonSQL.AutoSize = true;
            this.radioButtonSQL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonSQL.Location = new System.Drawing.Point(176, 132);
            this.radioButtonSQL.Name = "radioButtonSQL";
            this.radioButtonSQL.Size = new System.Drawing.Size(172, 17);
            this.radioButtonSQL.TabIndex = 8;
            this.radioButtonSQL.Text = "Use S&QL Server authentication";
            this.radioButtonSQL.UseVisualStyleBackColor = true;
            this.radioButtonSQL.CheckedChanged += new System.EventHandler(this.RadioButtonSQL_CheckedChanged);
            // 
            // radioButtonWindows
            // 
            this.radioButtonWindows.AutoSize = true;
            this.radioButtonWindows.Checked = true;
            this.radioButtonWindows.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonWindows.Location = new System.Drawing.Point(9, 132);
            this.radioButtonWindows.Name = "radioButtonWindows";
            this.radioButtonWindows.Size = new System.Drawing.Size(161, 17);
            this.radioButtonWindows.TabIndex = 7;
            this.radioButtonWindows.TabStop = true;
            this.radioButtonWindows.Text = "&Use Windows authentication";
            this.radioButtonWindows.UseVisualStyleBackColor = true;
            this.radioButtonWindows.CheckedChanged += new System.EventHandler(this.RadioButtonWindows_CheckedChanged);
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
            // backgroundWorkerTestConnection
            // 
            this.backgroundWorkerTestConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerTestConnection_DoWork);
            this.backgroundWorkerTestConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerTestConnection_RunWorkerCompleted);
            // 
            // DatabaseSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDatabaseSettings);
            this.Name = "DatabaseSettings";
            this.Size = new System.Drawing.Size(358, 249);
            this.groupBoxDatabaseSettings.ResumeLayout(false);
            this.groupBoxDatabaseSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
