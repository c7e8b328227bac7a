namespace EnterpriseMaintenance.Controls
{
    partial class DeAnonymizeDataControl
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
            this.chkDecryptAnonymized = new System.Windows.Forms.CheckBox();
            this.lblPass1 = new System.Windows.Forms.Label();
            this.edPass1 = new System.Windows.Forms.TextBox();
            this.chkDecryptAnonymizedSec = new System.Windows.Forms.CheckBox();
            this.lblPass2 = new System.Windows.Forms.Label();
            this.edPass2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Location = new System.Drawing.Point(0, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(363, 40);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "The events are stored anonymized. To restore the original values, de-anonymize the" +
    "m with the anonymization passwords.";
            // 
            // chkDecryptAnonymized
            // 
            this.chkDecryptAnonymized.AutoSize = true;
            this.chkDecryptAnonymized.Location = new System.Drawing.Point(3, 43);
            this.chkDecryptAnonymized.Name = "chkDecryptAnonymized";
            this.chkDecryptAnonymized.Size = new System.Drawing.Size(240, 17);
            this.chkDecryptAnonymized.TabIndex = 1;
            this.chkDecryptAnonymized.Text = "&De-anonymize using the first password:";
            this.chkDecryptAnonymized.UseVisualStyleBackColor = true;
            this.chkDecryptAnonymized.CheckedChanged += new System.EventHandler(this.chkDecryptAnonymized_CheckedChanged);
            // 
            // lblPass1
            // 
            this.lblPass1.AutoSize = true;
            this.lblPass1.Enabled = false;
            this.lblPass1.Location = new System.Drawing.Point(20, 71);
            this.lblPass1.Name = "lblPass1";
            this.lblPass1.Size = new System.Drawing.Size(56, 13);
            this.lblPass1.TabIndex = 2;
            this.lblPass1.Text = "&Password:";
            // 
            // edPass1
            // 
            this.edPass1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edPass1.Enabled = false;
            this.edPass1.Location = new System.Drawing.Point(125, 68);
            this.edPass1.Name = "edPass1";
            this.edPass1.Size = new System.Drawing.Size(235, 20);
            this.edPass1.TabIndex = 3;
            this.edPass1.UseSystemPasswordChar = true;
            this.edPass1.TextChanged += new System.EventHandler(this.edPass_TextChanged);
            // 
            // chkDecryptAnonymizedSec
            // 
            this.chkDecryptAnonymizedSec.AutoSize = true;
            this.chkDecryptAnonymizedSec.Enabled = false;
            this.chkDecryptAnonymizedSec.Location = new System.Drawing.Point(3, 101);
            this.chkDecryptAnonymizedSec.Name = "chkDecryptAnonymizedSec";
            this.chkDecryptAnonymizedSec.Size = new System.Drawing.Size(258, 17);
            this.chkDecryptAnonymizedSec.TabIndex = 4;
            this.chkDecryptAnonymizedSec.Text = "De-anonymize using the &second password:";
            this.chkDecryptAnonymizedSec.UseVisualStyleBackColor = true;
            this.chkDecryptAnonymizedSec.CheckedChanged += new System.EventHandler(this.chkDecryptAnonymizedSec_CheckedChanged);
            // 
            // lblPass2
            // 
            this.lblPass2.AutoSize = true;
            this.lblPass2.Enabled = false;
            this.lblPass2.Location = new System.Drawing.Point(20, 129);
            this.lblPass2.Name = "lblPass2";
            this.lblPass2.Size = new System.Drawing.Size(56, 13);
            this.lblPass2.TabIndex = 5;
            this.lblPass2.Text = "P&assword:";
            // 
            // edPass2
            // 
            this.edPass2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edPass2.Enabled = false;
            this.edPass2.Location = new System.Drawing.Point(125, 126);
            this.edPass2.Name = "edPass2";
            this.edPass2.Size = new System.Drawing.Size(235, 20);
            this.edPass2.TabIndex = 6;
            this.edPass2.UseSystemPasswordChar = true;
            this.edPass2.TextChanged += new System.EventHandler(this.edPass_TextChanged);
            // 
            // DeAnonymizeDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edPass2);
            this.Controls.Add(this.lblPass2);
            this.Controls.Add(this.chkDecryptAnonymizedSec);
            this.Controls.Add(this.edPass1);
            this.Controls.Add(this.lblPass1);
            this.Controls.Add(this.chkDecryptAnonymized);
            this.Controls.Add(this.lblDescription);
            this.Name = "DeAnonymizeDataControl";
            this.Size = new System.Drawing.Size(363, 223);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox chkDecryptAnonymized;
        private System.Windows.Forms.Label lblPass1;
        private System.Windows.Forms.TextBox edPass1;
        private System.Windows.Forms.CheckBox chkDecryptAnonymizedSec;
        private System.Windows.Forms.Label lblPass2;
        private System.Windows.Forms.TextBox edPass2;
    }
}
