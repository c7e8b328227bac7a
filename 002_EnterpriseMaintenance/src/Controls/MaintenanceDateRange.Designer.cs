namespace EnterpriseMaintenance.Controls
{
    partial class MaintenanceDateRange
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
            this.numericPeriod = new System.Windows.Forms.NumericUpDown();
            this.cbOccurrence = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(0, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(72, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "<Description>";
            // 
            // numericPeriod
            // 
            this.numericPeriod.Location = new System.Drawing.Point(3, 19);
            this.numericPeriod.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPeriod.Name = "numericPeriod";
            this.numericPeriod.Size = new System.Drawing.Size(61, 20);
            this.numericPeriod.TabIndex = 1;
            this.numericPeriod.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericPeriod.ValueChanged += new System.EventHandler(this.numericPeriod_ValueChanged);
            // 
            // cbOccurrence
            // 
            this.cbOccurrence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOccurrence.FormattingEnabled = true;
            this.cbOccurrence.Items.AddRange(new object[] {
            "Days",
            "Weeks",
            "Months"});
            this.cbOccurrence.Location = new System.Drawing.Point(70, 19);
            this.cbOccurrence.Name = "cbOccurrence";
            this.cbOccurrence.Size = new System.Drawing.Size(90, 21);
            this.cbOccurrence.TabIndex = 2;
            this.cbOccurrence.SelectedIndex = 0;
            this.cbOccurrence.SelectedIndexChanged += new System.EventHandler(this.cbOccurrence_SelectedIndexChanged);
            // 
            // MaintenanceDateRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbOccurrence);
            this.Controls.Add(this.numericPeriod);
            this.Controls.Add(this.lblDescription);
            this.Name = "MaintenanceDateRange";
            this.Size = new System.Drawing.Size(220, 51);
            ((System.ComponentModel.ISupportInitialize)(this.numericPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.NumericUpDown numericPeriod;
        private System.Windows.Forms.ComboBox cbOccurrence;
    }
}
