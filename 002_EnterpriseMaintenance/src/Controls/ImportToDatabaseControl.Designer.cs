namespace EnterpriseMaintenance.Controls
{
    partial class ImportToDatabaseControl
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
            this.rbOtherDatabase = new System.Windows.Forms.RadioButton();
            this.rbMainDatabase = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDbName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // rbOtherDatabase
            // 
            this.rbOtherDatabase.AutoSize = true;
            this.rbOtherDatabase.Location = new System.Drawing.Point(22, 45);
            this.rbOtherDatabase.Name = "rbOtherDatabase";
            this.rbOtherDatabase.Size = new System.Drawing.Size(231, 17);
            this.rbOtherDatabase.TabIndex = 13;
            this.rbOtherDatabase.Text = "&Another database on the same SQL Server:";
            this.rbOtherDatabase.UseVisualStyleBackColor = true;
            this.rbOtherDatabase.CheckedChanged += new System.EventHandler(this.rbOtherDatabase_CheckedChanged);
            // 
            // rbMainDatabase
            // 
            this.rbMainDatabase.AutoSize = true;
            this.rbMainDatabase.Checked = true;
            this.rbMainDatabase.Location = new System.Drawing.Point(22, 22);
            this.rbMainDatabase.Name = "rbMainDatabase";
            this.rbMainDatabase.Size = new System.Drawing.Size(97, 17);
            this.rbMainDatabase.TabIndex = 12;
            this.rbMainDatabase.TabStop = true;
            this.rbMainDatabase.Text = "Main &Database";
            this.rbMainDatabase.UseVisualStyleBackColor = true;
            this.rbMainDatabase.CheckedChanged += new System.EventHandler(this.rbMainDatabase_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "The events will be imported to:";
            // 
            // textBoxDbName
            // 
            this.textBoxDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDbName.Location = new System.Drawing.Point(37, 69);
            this.textBoxDbName.Name = "textBoxDbName";
            this.textBoxDbName.Size = new System.Drawing.Size(303, 20);
            this.textBoxDbName.TabIndex = 14;
            this.textBoxDbName.TextChanged += new System.EventHandler(this.textBoxDbName_TextChanged);
            // 
            // ImportToDatabaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxDbName);
            this.Controls.Add(this.rbOtherDatabase);
            this.Controls.Add(this.rbMainDatabase);
            this.Controls.Add(this.label2);
            this.Name = "ImportToDatabaseControl";
            this.Size = new System.Drawing.Size(343, 97);
            this.Load += new System.EventHandler(this.ImportToDatabaseControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbOtherDatabase;
        private System.Windows.Forms.RadioButton rbMainDatabase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDbName;
    }
}
