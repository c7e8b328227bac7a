namespace EnterpriseMaintenance.Controls
{
    partial class EncryptDataControl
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
            this.lblDescription = new System.Windows.Forms.Label();
            this.chkEncryptData = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.edConfirmPassword = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Location = new System.Drawing.Point(0, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(361, 40);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "To protect your data, you can encrypt the exported files with a password.";
            // 
            // chkEncryptData
            // 
            this.chkEncryptData.AutoSize = true;
            this.chkEncryptData.Location = new System.Drawing.Point(3, 43);
            this.chkEncryptData.Name = "chkEncryptData";
            this.chkEncryptData.Size = new System.Drawing.Size(280, 17);
            this.chkEncryptData.TabIndex = 1;
            this.chkEncryptData.Text = "&Encrypt exported data using the following password:";
            this.chkEncryptData.UseVisualStyleBackColor = true;
            this.chkEncryptData.CheckedChanged += new System.EventHandler(this.chkEncryptData_CheckedChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Enabled = false;
            this.lblPassword.Location = new System.Drawing.Point(20, 71);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "&Password:";
            // 
            // edPassword
            // 
            this.edPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edPassword.Enabled = false;
            this.edPassword.Location = new System.Drawing.Point(125, 68);
            this.edPassword.Name = "edPassword";
            this.edPassword.Size = new System.Drawing.Size(233, 20);
            this.edPassword.TabIndex = 3;
            this.edPassword.UseSystemPasswordChar = true;
            this.edPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Enabled = false;
            this.lblConfirmPassword.Location = new System.Drawing.Point(20, 97);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(93, 13);
            this.lblConfirmPassword.TabIndex = 4;
            this.lblConfirmPassword.Text = "&Confirm password:";
            // 
            // edConfirmPassword
            // 
            this.edConfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edConfirmPassword.Enabled = false;
            this.edConfirmPassword.Location = new System.Drawing.Point(125, 94);
            this.edConfirmPassword.Name = "edConfirmPassword";
            this.edConfirmPassword.Size = new System.Drawing.Size(233, 20);
            this.edConfirmPassword.TabIndex = 5;
            this.edConfirmPassword.UseSystemPasswordChar = true;
            this.edConfirmPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.Location = new System.Drawing.Point(0, 125);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(361, 40);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = "Note: keep the password in a safe place. Encrypted data cannot be read without it.";
            // 
            // EncryptDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.edConfirmPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.edPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.chkEncryptData);
            this.Controls.Add(this.lblDescription);
            this.Name = "EncryptDataControl";
            this.Size = new System.Drawing.Size(361, 197);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox chkEncryptData;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox edPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.TextBox edConfirmPassword;
        private System.Windows.Forms.Label lblNote;
    }
}
