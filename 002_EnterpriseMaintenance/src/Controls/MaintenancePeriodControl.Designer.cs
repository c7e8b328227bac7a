namespace EnterpriseMaintenance.Controls
{
    partial class MaintenancePeriodControl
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
            this.lblDevider = new System.Windows.Forms.Label();
            this.edPeriod = new System.Windows.Forms.TextBox();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(-3, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(72, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "<Description>";
            // 
            // lblDevider
            // 
            this.lblDevider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDevider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDevider.Location = new System.Drawing.Point(0, 50);
            this.lblDevider.Name = "lblDevider";
            this.lblDevider.Size = new System.Drawing.Size(376, 2);
            this.lblDevider.TabIndex = 3;
            // 
            // edPeriod
            // 
            this.edPeriod.Location = new System.Drawing.Point(13, 19);
            this.edPeriod.Name = "edPeriod";
            this.edPeriod.Size = new System.Drawing.Size(61, 20);
            this.edPeriod.TabIndex = 1;
            this.edPeriod.Text = "7";
            this.edPeriod.TextChanged += new System.EventHandler(this.edPeriod_TextChanged);
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Items.AddRange(new object[] {
            "Hours",
            "Days",
            "Weeks"});
            this.cbUnit.Location = new System.Drawing.Point(80, 19);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(80, 21);
            this.cbUnit.TabIndex = 2;
            this.cbUnit.SelectedIndex = 1;
            this.cbUnit.SelectedIndexChanged += new System.EventHandler(this.cbUnit_SelectedIndexChanged);
            // 
            // MaintenancePeriodControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbUnit);
            this.Controls.Add(this.edPeriod);
            this.Controls.Add(this.lblDevider);
            this.Controls.Add(this.lblDescription);
            this.Name = "MaintenancePeriodControl";
            this.Size = new System.Drawing.Size(379, 56);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDevider;
        private System.Windows.Forms.TextBox edPeriod;
        private System.Windows.Forms.ComboBox cbUnit;
    }
}
