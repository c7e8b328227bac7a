using EventBrowserUtils;

namespace EnterpriseMaintenance.Controls
{
    partial class DataFilterControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFilterControl));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Windows Event Logs"),
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Edit filter...", System.Drawing.Color.RoyalBlue, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "W3C Logs"),
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Edit filter...", System.Drawing.Color.RoyalBlue, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline))}, 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Syslog Messages"),
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Edit filter...", System.Drawing.Color.RoyalBlue, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline))}, 2);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "SNMP Traps Logs"),
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Edit filter...", System.Drawing.Color.RoyalBlue, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline))}, 4);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Sql Server Audit"),
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Edit filter...", System.Drawing.Color.RoyalBlue, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, 3);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Oracle Audit"),
                new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Edit filter...", System.Drawing.Color.RoyalBlue, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0))))}, 5);
            this.label5 = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.linkLabelListView = new LinkLabelListView();
            this.columnHeaderLogName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLinkLable = new System.Windows.Forms.ColumnHeader();
            this.imageListStates = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(-3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(354, 38);
            this.label5.TabIndex = 0;
            this.label5.Text = "Specify which log types will be processed by this job and also specify the filter to be applied for events of the selected log types:";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "icoBrowser.ico");
            this.imageList.Images.SetKeyName(1, "rulew3c16.ico");
            this.imageList.Images.SetKeyName(2, "ruleSyslog.ico");
            this.imageList.Images.SetKeyName(3, "ruleSql16.ico");
            this.imageList.Images.SetKeyName(4, "ruleSNMP16.ico");
            this.imageList.Images.SetKeyName(5, "oracle32.png");
            // 
            // linkLabelListView
            // 
            this.linkLabelListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLogName,
            this.columnHeaderLinkLable});
            this.linkLabelListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.StateImageIndex = 0;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.StateImageIndex = 0;
            listViewItem2.UseItemStyleForSubItems = false;
            listViewItem3.StateImageIndex = 0;
            listViewItem3.UseItemStyleForSubItems = false;
            listViewItem4.StateImageIndex = 0;
            listViewItem4.UseItemStyleForSubItems = false;
            listViewItem5.StateImageIndex = 0;
            listViewItem5.UseItemStyleForSubItems = false;
            listViewItem6.StateImageIndex = 0;
            listViewItem6.UseItemStyleForSubItems = false;
            this.linkLabelListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.linkLabelListView.Location = new System.Drawing.Point(0, 41);
            this.linkLabelListView.MultiSelect = false;
            this.linkLabelListView.Name = "linkLabelListView";
            this.linkLabelListView.Size = new System.Drawing.Size(351, 224);
            this.linkLabelListView.SmallImageList = this.imageList;
            this.linkLabelListView.StateImageList = this.imageListStates;
            this.linkLabelListView.TabIndex = 12;
            this.linkLabelListView.UseCompatibleStateImageBehavior = false;
            this.linkLabelListView.View = System.Windows.Forms.View.Details;
            this.linkLabelListView.Resize += new System.EventHandler(this.linkLableListView_Resize);
            this.linkLabelListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.linkLableListView_ItemChecked);
            this.linkLabelListView.LinkLabelClick += new System.EventHandler(this.linkLableListView_LinkLabelClick);
            // 
            // columnHeaderLogName
            // 
            this.columnHeaderLogName.Width = 250;
            // 
            // columnHeaderLinkLable
            // 
            this.columnHeaderLinkLable.Width = 63;
            // 
            // imageListStates
            // 
            this.imageListStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStates.ImageStream")));
            this.imageListStates.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStates.Images.SetKeyName(0, "stateUnchecked.ico");
            this.imageListStates.Images.SetKeyName(1, "stateChecked.ico");
            this.imageListStates.Images.SetKeyName(2, "stateIntermediar.ico");
            // 
            // DataFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.linkLabelListView);
            this.Name = "DataFilterControl";
            this.Size = new System.Drawing.Size(351, 265);
            this.Load += new System.EventHandler(this.DataFilterControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private LinkLabelListView linkLabelListView;
        private System.Windows.Forms.ColumnHeader columnHeaderLogName;
        private System.Windows.Forms.ColumnHeader columnHeaderLinkLable;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListStates;
    }
}
