namespace EnterpriseMaintenance.Controls
{
    partial class ImportFromFileControl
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
            this.rbMainFileBackend = new System.Windows.Forms.RadioButton();
            this.rbOtherFolder = new System.Windows.Forms.RadioButton();
            this.edFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "The events will be imported from:";
            // 
            // rbMainFileBackend
            // 
            this.rbMainFileBackend.AutoSize = true;
            this.rbMainFileBackend.Checked = true;
            this.rbMainFileBackend.Location = new System.Drawing.Point(22, 22);
            this.rbMainFileBackend.Name = "rbMainFileBackend";
            this.rbMainFileBackend.Size = new System.Drawing.Size(160, 17);
            this.rbMainFileBackend.TabIndex = 1;
            this.rbMainFileBackend.TabStop = true;
            this.rbMainFileBackend.Text = "the &main file storage backend";
            this.rbMainFileBackend.UseVisualStyleBackColor = true;
            // 
            // rbOtherFolder
            // 
            this.rbOtherFolder.AutoSize = true;
            this.rbOtherFolder.Location = new System.Drawing.Point(22, 45);
            this.rbOtherFolder.Name = "rbOtherFolder";
            this.rbOtherFolder.Size = new System.Drawing.Size(190, 17);
            this.rbOtherFolder.TabIndex = 2;
            this.rbOtherFolder.Text = "the exported &files in this folder:";
            this.rbOtherFolder.UseVisualStyleBackColor = true;
            this.rbOtherFolder.CheckedChanged += new System.EventHandler(this.rbOtherFolder_CheckedChanged);
            // 
            // edFolder
            // 
            this.edFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edFolder.Location = new System.Drawing.Point(37, 69);
            this.edFolder.Name = "edFolder";
            this.edFolder.Size = new System.Drawing.Size(349, 20);
            this.edFolder.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(392, 67);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // ImportFromFileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.edFolder);
            this.Controls.Add(this.rbOtherFolder);
            this.Controls.Add(this.rbMainFileBackend);
            this.Controls.Add(this.label1);
            this.Name = "ImportFromFileControl";
            this.Size = new System.Drawing.Size(470, 98);
            this.Load += new System.EventHandler(this.ImportFromFileControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbMainFileBackend;
        private System.Windows.Forms.RadioButton rbOtherFolder;
        private System.Windows.Forms.TextBox edFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
