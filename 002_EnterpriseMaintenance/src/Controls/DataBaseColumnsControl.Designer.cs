namespace EnterpriseMaintenance.Controls
{
    partial class DataBaseColumnsControl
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
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.ListViewColumns = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripLvColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uncheckAllExceptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonUpdateTable = new System.Windows.Forms.Button();
            this.CheckBoxAllColumns = new System.Windows.Forms.CheckBox();
            this.CheckBoxExportDescription = new System.Windows.Forms.CheckBox();
            this.BackgroundWorkerUpdateTable = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStripLvColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(0, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Table columns:";
            // 
            // ListViewColumns
            // 
            this.ListViewColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewColumns.CheckBoxes = true;
            this.ListViewColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.ListViewColumns.ContextMenuStrip = this.contextMenuStripLvColumns;
            this.ListViewColumns.FullRowSelect = true;
            this.ListViewColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListViewColumns.HideSelection = false;
            this.ListViewColumns.LabelEdit = true;
            this.ListViewColumns.Location = new System.Drawing.Point(0, 40);
            this.ListViewColumns.Name = "ListViewColumns";
            this.ListViewColumns.Size = new System.Drawing.Size(352, 162);
            this.ListViewColumns.TabIndex = 3;
            this.ListViewColumns.UseCompatibleStateImageBehavior = false;
            this.ListViewColumns.View = System.Windows.Forms.View.List;
            this.ListViewColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ListViewColumns_ItemCheck);
            this.ListViewColumns.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewColumns_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 200;
            // 
            // contextMenuStripLvColumns
            // 
            this.contextMenuStripLvColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.uncheckAllExceptToolStripMenuItem});
            this.contextMenuStripLvColumns.Name = "contextMenuStripLvColumns";
            this.contextMenuStripLvColumns.Size = new System.Drawing.Size(179, 54);
            this.contextMenuStripLvColumns.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripLvColumns_Opening);
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.checkAllToolStripMenuItem.Text = "Check all";
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.CheckAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // uncheckAllExceptToolStripMenuItem
            // 
            this.uncheckAllExceptToolStripMenuItem.Name = "uncheckAllExceptToolStripMenuItem";
            this.uncheckAllExceptToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.uncheckAllExceptToolStripMenuItem.Text = "Uncheck all but this";
            this.uncheckAllExceptToolStripMenuItem.Click += new System.EventHandler(this.UncheckAllExceptToolStripMenuItem_Click);
            // 
            // ButtonUpdateTable
            // 
            this.ButtonUpdateTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonUpdateTable.Location = new System.Drawing.Point(269, 214);
            this.ButtonUpdateTable.Name = "ButtonUpdateTable";
            this.ButtonUpdateTable.Size = new System.Drawing.Size(83, 23);
            this.ButtonUpdateTable.TabIndex = 5;
            this.ButtonUpdateTable.Text = "&Update table";
            this.ButtonUpdateTable.UseVisualStyleBackColor = true;
            this.ButtonUpdateTable.Click += new System.EventHandler(this.ButtonUpdateTable_Click);
            // 
            // CheckBoxAllColumns
            // 
            this.CheckBoxAllColumns.AutoSize = true;
            this.CheckBoxAllColumns.Location = new System.Drawing.Point(0, 3);
            this.CheckBoxAllColumns.Name = "CheckBoxAllColumns";
            this.CheckBoxAllColumns.Size = new System.Drawing.Size(111, 17);
            this.CheckBoxAllColumns.TabIndex = 1;
            this.CheckBoxAllColumns.Text = "&Export all columns";
            this.CheckBoxAllColumns.UseVisualStyleBackColor = true;
            this.CheckBoxAllColumns.CheckedChanged += new System.EventHandler(this.CheckBoxAllColumns_CheckedChanged);
            // 
            // CheckBoxExportDescription
            // 
            this.CheckBoxExportDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CheckBoxExportDescription.AutoSize = true;
            this.CheckBoxExportDescription.Location = new System.Drawing.Point(3, 208);
            this.CheckBoxExportDescription.Name = "CheckBoxExportDescription";
            this.CheckBoxExportDescription.Size = new System.Drawing.Size(115, 17);
            this.CheckBoxExportDescription.TabIndex = 4;
            this.CheckBoxExportDescription.Text = "Export &descriptions";
            this.CheckBoxExportDescription.UseVisualStyleBackColor = true;
            this.CheckBoxExportDescription.CheckedChanged += new System.EventHandler(this.CheckBoxExportDescription_CheckedChanged);
            // 
            // BackgroundWorkerUpdateTable
            // 
            this.BackgroundWorkerUpdateTable.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerUpdateTable_DoWork);
            this.BackgroundWorkerUpdateTable.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerUpdateTable_RunWorkerCompleted);
            // 
            // DataBaseColumnsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CheckBoxExportDescription);
            this.Controls.Add(this.CheckBoxAllColumns);
            this.Controls.Add(this.ButtonUpdateTable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ListViewColumns);
            this.Name = "DataBaseColumnsControl";
            this.Size = new System.Drawing.Size(358, 240);
            this.Load += new System.EventHandler(this.DataBaseColumnsControl_Load);
            this.contextMenuStripLvColumns.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView ListViewColumns;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button ButtonUpdateTable;
        private System.Windows.Forms.CheckBox CheckBoxAllColumns;
        private System.Windows.Forms.CheckBox CheckBoxExportDescription;
        private System.ComponentModel.BackgroundWorker BackgroundWorkerUpdateTable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLvColumns;
        private System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem uncheckAllExceptToolStripMenuItem;
    }
}
