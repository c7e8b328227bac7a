namespace EnterpriseMaintenance
{
    partial class EntMaintenancePage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntMaintenancePage));
            this.lblEmptyList = new System.Windows.Forms.Label();
            this.lvJobs = new CommonUtils.VirtualListDoubleBuffered.VirtualListDoubleBuffered();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderJobDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDateRangeFilter = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFilter = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPriority = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastRun = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastStatus = new System.Windows.Forms.ColumnHeader();
            this.menuEmptyList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.navCommonTasks = new GfiAppFramework.UI.ActionsNavigationPanel();
            this.actCreateJob = new GfiAppFramework.UI.ActionLinkLabel();
            this.actOpenGeneralProperties = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionQucikLaunch = new GfiAppFramework.UI.ActionLinkLabel();
            this.navActions = new GfiAppFramework.UI.ActionsNavigationPanel();
            this.actEditSchedule = new GfiAppFramework.UI.ActionLinkLabel();
            this.actEditJob = new GfiAppFramework.UI.ActionLinkLabel();
            this.actRunJobNow = new GfiAppFramework.UI.ActionLinkLabel();
            this.actDeleteJob = new GfiAppFramework.UI.ActionLinkLabel();
            this.actIncreasePriority = new GfiAppFramework.UI.ActionLinkLabel();
            this.actDecreasePriority = new GfiAppFramework.UI.ActionLinkLabel();
            this.menuJob = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuJobDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJobEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.runJobNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIncreasePriority = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecresePriority = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuJobProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGeneral = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCreateNewJob = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGeneralProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuJobsMultiselection = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteJobs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.enableAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageHeader = new GfiAppFramework.UI.PageHeader();
            this.panelMain = new System.Windows.Forms.Panel();
            this.actionNavHelp = new GfiAppFramework.UI_Controls.ActionsNavigationPanelEx();
            this.actionLinkHelp = new GfiAppFramework.UI.ActionLinkLabel();
            this.actLinkQuickGuide = new GfiAppFramework.UI.ActionLinkLabel();
            this.actionLinkFaq = new GfiAppFramework.UI.ActionLinkLabel();
            this.quickGuide1 = new CommonUtils.QSDMinimizeButton.QuickGuide();
            this.panelContentDbOP = new System.Windows.Forms.Panel();
            this.headerPanelBorder = new CommonUtils.Panels.HeaderPanelBorder();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.navigationControl.SuspendLayout();
            this.panelPageContent.SuspendLayout();
            this.menuEmptyList.SuspendLayout();
            this.menuJob.SuspendLayout();
            this.menuGeneral.SuspendLayout();
            this.menuJobsMultiselection.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelContentDbOP.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            resources.ApplyResources(this.navigationControl, "navigationControl");
            this.navigationControl.Controls.Add(this.navCommonTasks);
            this.navigationControl.Controls.Add(this.navActions);
            this.navigationControl.Controls.Add(this.actionNavHelp);
            this.navigationControl.Controls.SetChildIndex(this.panelPlaceHolder, 0);
            this.navigationControl.Controls.SetChildIndex(this.actionNavHelp, 0);
            this.navigationControl.Controls.SetChildIndex(this.navActions, 0);
            this.navigationControl.Controls.SetChildIndex(this.navCommonTasks, 0);
            // 
            // panelPlaceHolder
            // 
            resources.ApplyResources(this.panelPlaceHolder, "panelPlaceHolder");
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, "splitter");
            // 
            // panelPageContent
            // 
            this.panelPageContent.Controls.Add(this.panelContentDbOP);
            this.panelPageContent.Controls.Add(this.quickGuide1);
            resources.ApplyResources(this.panelPageContent, "panelPageContent");
            // 
            // lblEmptyList
            // 
            resources.ApplyResources(this.lblEmptyList, "lblEmptyList");
            this.lblEmptyList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEmptyList.Name = "lblEmptyList";
            // 
            // lvJobs
            // 
            this.lvJobs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvJobs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderJobDescription,
            this.columnHeaderDateRangeFilter,
            this.columnHeaderFilter,
            this.columnHeaderPriority,
            this.columnHeaderStatus,
            this.columnHeaderLastRun,
            this.columnHeaderLastStatus});
            this.lvJobs.ContextMenuStrip = this.menuEmptyList;
            resources.ApplyResources(this.lvJobs, "lvJobs");
            this.lvJobs.FullRowSelect = true;
            this.lvJobs.HideSelection = false;
            this.lvJobs.Name = "lvJobs";
            this.lvJobs.SmallImageList = this.imageList;
            this.lvJobs.UseCompatibleStateImageBehavior = false;
            this.lvJobs.View = System.Windows.Forms.View.Details;
            this.lvJobs.VirtualMode = true;
            this.lvJobs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvJobs_ColumnClick);
            this.lvJobs.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvJobs_ItemSelectionChanged);
            this.lvJobs.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvJobs_RetrieveVirtualItem);
            this.lvJobs.SelectedIndexChanged += new System.EventHandler(this.lvJobs_SelectedIndexChanged);
            this.lvJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvJobs_KeyDown);
            this.lvJobs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvJobs_MouseDoubleClick);
            // 
            // columnHeaderID
            // 
            resources.ApplyResources(this.columnHeaderID, "columnHeaderID");
            // 
            // columnHeaderJobDescription
            // 
            resources.ApplyResources(this.columnHeaderJobDescription, "columnHeaderJobDescription");
            // 
            // columnHeaderDateRangeFilter
            // 
            resources.ApplyResources(this.columnHeaderDateRangeFilter, "columnHeaderDateRangeFilter");
            // 
            // columnHeaderFilter
            // 
            resources.ApplyResources(this.columnHeaderFilter, "columnHeaderFilter");
            // 
            // columnHeaderPriority
            // 
            resources.ApplyResources(this.columnHeaderPriority, "columnHeaderPriority");
            // 
            // columnHeaderStatus
            // 
            resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
            // 
            // columnHeaderLastRun
            // 
            resources.ApplyResources(this.columnHeaderLastRun, "columnHeaderLastRun");
            // 
            // columnHeaderLastStatus
            // 
            resources.ApplyResources(this.columnHeaderLastStatus, "columnHeaderLastStatus");
            // 
            // menuEmptyList
            // 
            this.menuEmptyList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4});
            this.menuEmptyList.Name = "menuGeneral";
            resources.ApplyResources(this.menuEmptyList, "menuEmptyList");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Image = global::EnterpriseMaintenance.Properties.Resources.add_job;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.mnuCreateNewJob_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "dbExportToDb16.ico");
            this.imageList.Images.SetKeyName(1, "dbExportToFile16.ico");
            this.imageList.Images.SetKeyName(2, "dbImportFromFile16.ico");
            this.imageList.Images.SetKeyName(3, "dbDelete16.ico");
            this.imageList.Images.SetKeyName(4, "dbExportToDb16disabled.ico");
            this.imageList.Images.SetKeyName(5, "dbExportToFile16disabled.ico");
            this.imageList.Images.SetKeyName(6, "dbImportFromFile16disabled.ico");
            this.imageList.Images.SetKeyName(7, "dbDelete16disabled.ico");
            this.imageList.Images.SetKeyName(8, "Icon17.ico");
            this.imageList.Images.SetKeyName(9, "Icon18.ico");
            // 
            // navCommonTasks
            // 
            this.navCommonTasks.ActionsList.Add(this.actCreateJob);
            this.navCommonTasks.ActionsList.Add(this.actOpenGeneralProperties);
            this.navCommonTasks.ActionsList.Add(this.actionQucikLaunch);
            this.navCommonTasks.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navCommonTasks, "navCommonTasks");
            this.navCommonTasks.Name = "navCommonTasks";
            this.navCommonTasks.TabStop = false;
            // 
            // actCreateJob
            // 
            resources.ApplyResources(this.actCreateJob, "actCreateJob");
            this.actCreateJob.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actCreateJob.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actCreateJob.Name = "actCreateJob";
            this.actCreateJob.StartsGroup = false;
            this.actCreateJob.TabStop = true;
            this.actCreateJob.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actCreateJob.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actCreateJob_LinkClicked);
            // 
            // actOpenGeneralProperties
            // 
            resources.ApplyResources(this.actOpenGeneralProperties, "actOpenGeneralProperties");
            this.actOpenGeneralProperties.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actOpenGeneralProperties.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actOpenGeneralProperties.Name = "actOpenGeneralProperties";
            this.actOpenGeneralProperties.StartsGroup = false;
            this.actOpenGeneralProperties.TabStop = true;
            this.actOpenGeneralProperties.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actOpenGeneralProperties.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actGeneralProperties_LinkClicked);
            // 
            // actionQucikLaunch
            // 
            resources.ApplyResources(this.actionQucikLaunch, "actionQucikLaunch");
            this.actionQucikLaunch.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionQucikLaunch.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionQucikLaunch.Name = "actionQucikLaunch";
            this.actionQucikLaunch.StartsGroup = true;
            this.actionQucikLaunch.TabStop = true;
            this.actionQucikLaunch.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionQucikLaunch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionQucikLaunch_LinkClicked);
            // 
            // navActions
            // 
            this.navActions.ActionsList.Add(this.actEditSchedule);
            this.navActions.ActionsList.Add(this.actEditJob);
            this.navActions.ActionsList.Add(this.actRunJobNow);
            this.navActions.ActionsList.Add(this.actDeleteJob);
            this.navActions.ActionsList.Add(this.actIncreasePriority);
            this.navActions.ActionsList.Add(this.actDecreasePriority);
            this.navActions.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.navActions, "navActions");
            this.navActions.Name = "navActions";
            this.navActions.TabStop = false;
            // 
            // actEditSchedule
            // 
            resources.ApplyResources(this.actEditSchedule, "actEditSchedule");
            this.actEditSchedule.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actEditSchedule.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actEditSchedule.Name = "actEditSchedule";
            this.actEditSchedule.StartsGroup = false;
            this.actEditSchedule.TabStop = true;
            this.actEditSchedule.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actEditSchedule.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actEditSchedule_LinkClicked);
            // 
            // actEditJob
            // 
            resources.ApplyResources(this.actEditJob, "actEditJob");
            this.actEditJob.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actEditJob.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actEditJob.Name = "actEditJob";
            this.actEditJob.StartsGroup = true;
            this.actEditJob.TabStop = true;
            this.actEditJob.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actEditJob.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actEditJob_LinkClicked);
            // 
            // actRunJobNow
            // 
            resources.ApplyResources(this.actRunJobNow, "actRunJobNow");
            this.actRunJobNow.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actRunJobNow.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actRunJobNow.Name = "actRunJobNow";
            this.actRunJobNow.StartsGroup = false;
            this.actRunJobNow.TabStop = true;
            this.actRunJobNow.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actRunJobNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actRunJobNow_LinkClicked);
            // 
            // actDeleteJob
            // 
            resources.ApplyResources(this.actDeleteJob, "actDeleteJob");
            this.actDeleteJob.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actDeleteJob.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actDeleteJob.Name = "actDeleteJob";
            this.actDeleteJob.StartsGroup = false;
            this.actDeleteJob.TabStop = true;
            this.actDeleteJob.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actDeleteJob.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actDeleteJob_Click);
            // 
            // actIncreasePriority
            // 
            resources.ApplyResources(this.actIncreasePriority, "actIncreasePriority");
            this.actIncreasePriority.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actIncreasePriority.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actIncreasePriority.Name = "actIncreasePriority";
            this.actIncreasePriority.StartsGroup = true;
            this.actIncreasePriority.TabStop = true;
            this.actIncreasePriority.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actIncreasePriority.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actIncreasePriority_LinkClicked);
            // 
            // actDecreasePriority
            // 
            resources.ApplyResources(this.actDecreasePriority, "actDecreasePriority");
            this.actDecreasePriority.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actDecreasePriority.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actDecreasePriority.Name = "actDecreasePriority";
            this.actDecreasePriority.StartsGroup = false;
            this.actDecreasePriority.TabStop = true;
            this.actDecreasePriority.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actDecreasePriority.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actDecreasePriority_LinkClicked);
            // 
            // menuJob
            // 
            this.menuJob.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuJobDelete,
            this.mnuJobEnable,
            this.toolStripMenuItem6,
            this.runJobNowToolStripMenuItem,
            this.toolStripMenuItem2,
            this.mnuIncreasePriority,
            this.mnuDecresePriority,
            this.toolStripMenuItem1,
            this.mnuJobProperties});
            this.menuJob.Name = "menuJob";
            resources.ApplyResources(this.menuJob, "menuJob");
            this.menuJob.Opening += new System.ComponentModel.CancelEventHandler(this.menuJob_Opening);
            // 
            // mnuJobDelete
            // 
            this.mnuJobDelete.Image = global::EnterpriseMaintenance.Properties.Resources.deleteMS;
            this.mnuJobDelete.Name = "mnuJobDelete";
            resources.ApplyResources(this.mnuJobDelete, "mnuJobDelete");
            this.mnuJobDelete.Click += new System.EventHandler(this.mnuJobDelete_Click);
            // 
            // mnuJobEnable
            // 
            this.mnuJobEnable.Image = global::EnterpriseMaintenance.Properties.Resources.enable_icon;
            this.mnuJobEnable.Name = "mnuJobEnable";
            resources.ApplyResources(this.mnuJobEnable, "mnuJobEnable");
            this.mnuJobEnable.Click += new System.EventHandler(this.mnuJobEnable_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // runJobNowToolStripMenuItem
            // 
            this.runJobNowToolStripMenuItem.Image = global::EnterpriseMaintenance.Properties.Resources.play;
            this.runJobNowToolStripMenuItem.Name = "runJobNowToolStripMenuItem";
            resources.ApplyResources(this.runJobNowToolStripMenuItem, "runJobNowToolStripMenuItem");
            this.runJobNowToolStripMenuItem.Click += new System.EventHandler(this.runJobNowToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mnuIncreasePriority
            // 
            resources.ApplyResources(this.mnuIncreasePriority, "mnuIncreasePriority");
            this.mnuIncreasePriority.Image = global::EnterpriseMaintenance.Properties.Resources.priority_up;
            this.mnuIncreasePriority.Name = "mnuIncreasePriority";
            this.mnuIncreasePriority.Click += new System.EventHandler(this.mnuIncreasePriority_Click);
            // 
            // mnuDecresePriority
            // 
            this.mnuDecresePriority.Image = global::EnterpriseMaintenance.Properties.Resources.priority_down;
            this.mnuDecresePriority.Name = "mnuDecresePriority";
            resources.ApplyResources(this.mnuDecresePriority, "mnuDecresePriority");
            this.mnuDecresePriority.Click += new System.EventHandler(this.mnuDecresePriority_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mnuJobProperties
            // 
            resources.ApplyResources(this.mnuJobProperties, "mnuJobProperties");
            this.mnuJobProperties.Image = global::EnterpriseMaintenance.Properties.Resources.propertiesMS;
            this.mnuJobProperties.Name = "mnuJobProperties";
            this.mnuJobProperties.Click += new System.EventHandler(this.mnuJobProperties_Click);
            // 
            // menuGeneral
            // 
            this.menuGeneral.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCreateNewJob,
            this.toolStripMenuItem3,
            this.mnuGeneralProperties});
            this.menuGeneral.Name = "menuGeneral";
            resources.ApplyResources(this.menuGeneral, "menuGeneral");
            // 
            // mnuCreateNewJob
            // 
            this.mnuCreateNewJob.Image = global::EnterpriseMaintenance.Properties.Resources.add_job;
            this.mnuCreateNewJob.Name = "mnuCreateNewJob";
            resources.ApplyResources(this.mnuCreateNewJob, "mnuCreateNewJob");
            this.mnuCreateNewJob.Click += new System.EventHandler(this.mnuCreateNewJob_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // mnuGeneralProperties
            // 
            resources.ApplyResources(this.mnuGeneralProperties, "mnuGeneralProperties");
            this.mnuGeneralProperties.Image = global::EnterpriseMaintenance.Properties.Resources.propertiesMS;
            this.mnuGeneralProperties.Name = "mnuGeneralProperties";
            this.mnuGeneralProperties.Click += new System.EventHandler(this.mnuGeneralProperties_Click);
            // 
            // menuJobsMultiselection
            // 
            this.menuJobsMultiselection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteJobs,
            this.toolStripMenuItem5,
            this.enableAllToolStripMenuItem,
            this.disableAllToolStripMenuItem});
            this.menuJobsMultiselection.Name = "menuJobsMultiselection";
            resources.ApplyResources(this.menuJobsMultiselection, "menuJobsMultiselection");
            // 
            // mnuDeleteJobs
            // 
            this.mnuDeleteJobs.Image = global::EnterpriseMaintenance.Properties.Resources.deleteMS;
            this.mnuDeleteJobs.Name = "mnuDeleteJobs";
            resources.ApplyResources(this.mnuDeleteJobs, "mnuDeleteJobs");
            this.mnuDeleteJobs.Click += new System.EventHandler(this.mnuJobDelete_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // enableAllToolStripMenuItem
            // 
            this.enableAllToolStripMenuItem.Image = global::EnterpriseMaintenance.Properties.Resources.enable_all;
            this.enableAllToolStripMenuItem.Name = "enableAllToolStripMenuItem";
            resources.ApplyResources(this.enableAllToolStripMenuItem, "enableAllToolStripMenuItem");
            this.enableAllToolStripMenuItem.Click += new System.EventHandler(this.enableAllToolStripMenuItem_Click);
            // 
            // disableAllToolStripMenuItem
            // 
            this.disableAllToolStripMenuItem.Image = global::EnterpriseMaintenance.Properties.Resources.disable_all;
            this.disableAllToolStripMenuItem.Name = "disableAllToolStripMenuItem";
            resources.ApplyResources(this.disableAllToolStripMenuItem, "disableAllToolStripMenuItem");
            this.disableAllToolStripMenuItem.Click += new System.EventHandler(this.disableAllToolStripMenuItem_Click);
            // 
            // pageHeader
            // 
            this.pageHeader.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pageHeader, "pageHeader");
            this.pageHeader.DescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pageHeader.ImageMain = global::EnterpriseMaintenance.Properties.Resources.db32;
            this.pageHeader.MinimumSize = new System.Drawing.Size(100, 50);
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pageHeader.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.lblEmptyList);
            this.panelMain.Controls.Add(this.lvJobs);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // actionNavHelp
            // 
            this.actionNavHelp.ActionsList.Add(this.actionLinkHelp);
            this.actionNavHelp.ActionsList.Add(this.actLinkQuickGuide);
            this.actionNavHelp.ActionsList.Add(this.actionLinkFaq);
            this.actionNavHelp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.actionNavHelp, "actionNavHelp");
            this.actionNavHelp.Image = ((System.Drawing.Image)(resources.GetObject("actionNavHelp.Image")));
            this.actionNavHelp.Name = "actionNavHelp";
            // 
            // actionLinkHelp
            // 
            resources.ApplyResources(this.actionLinkHelp, "actionLinkHelp");
            this.actionLinkHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkHelp.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkHelp.Name = "actionLinkHelp";
            this.actionLinkHelp.StartsGroup = false;
            this.actionLinkHelp.TabStop = true;
            this.actionLinkHelp.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkHelp_LinkClicked);
            // 
            // actLinkQuickGuide
            // 
            resources.ApplyResources(this.actLinkQuickGuide, "actLinkQuickGuide");
            this.actLinkQuickGuide.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actLinkQuickGuide.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actLinkQuickGuide.Name = "actLinkQuickGuide";
            this.actLinkQuickGuide.StartsGroup = false;
            this.actLinkQuickGuide.TabStop = true;
            this.actLinkQuickGuide.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actLinkQuickGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actLinkQuickGuide_LinkClicked);
            // 
            // actionLinkFaq
            // 
            resources.ApplyResources(this.actionLinkFaq, "actionLinkFaq");
            this.actionLinkFaq.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.actionLinkFaq.LinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkFaq.Name = "actionLinkFaq";
            this.actionLinkFaq.StartsGroup = false;
            this.actionLinkFaq.TabStop = true;
            this.actionLinkFaq.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.actionLinkFaq.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkFaq_LinkClicked);
            // 
            // quickGuide1
            // 
            this.quickGuide1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.quickGuide1, "quickGuide1");
            this.quickGuide1.Name = "quickGuide1";
            this.quickGuide1.closeControl += new System.EventHandler(this.quickGuide1_closeControl);
            // 
            // panelContentDbOP
            // 
            this.panelContentDbOP.Controls.Add(this.panelMain);
            this.panelContentDbOP.Controls.Add(this.pageHeader);
            this.panelContentDbOP.Controls.Add(this.headerPanelBorder);
            resources.ApplyResources(this.panelContentDbOP, "panelContentDbOP");
            this.panelContentDbOP.Name = "panelContentDbOP";
            // 
            // headerPanelBorder
            // 
            this.headerPanelBorder.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.headerPanelBorder, "headerPanelBorder");
            this.headerPanelBorder.Name = "headerPanelBorder";
            this.headerPanelBorder.ShowQLConsoleClick += new System.EventHandler(this.headerPanelBorder_ShowQLConsoleClick);
            this.headerPanelBorder.ShowHelpClick += new System.EventHandler(this.headerPanelBorder_ShowHelpClick);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // EntMaintenancePage
            // 
            this.ContextMenuStrip = this.menuGeneral;
            this.Name = "EntMaintenancePage";
            resources.ApplyResources(this, "$this");
            this.SplitterPosition = 260;
            this.Controls.SetChildIndex(this.navigationControl, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.panelPageContent, 0);
            this.navigationControl.ResumeLayout(false);
            this.panelPageContent.ResumeLayout(false);
            this.menuEmptyList.ResumeLayout(false);
            this.menuJob.ResumeLayout(false);
            this.menuGeneral.ResumeLayout(false);
            this.menuJobsMultiselection.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelContentDbOP.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblEmptyList;
        private CommonUtils.VirtualListDoubleBuffered.VirtualListDoubleBuffered lvJobs;
        private System.Windows.Forms.ColumnHeader columnHeaderJobDescription;
        private GfiAppFramework.UI.ActionsNavigationPanel navCommonTasks;
        private GfiAppFramework.UI.ActionsNavigationPanel navActions;
        private GfiAppFramework.UI.ActionLinkLabel actCreateJob;
        private GfiAppFramework.UI.ActionLinkLabel actEditJob;
        private GfiAppFramework.UI.ActionLinkLabel actDeleteJob;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ColumnHeader columnHeaderPriority;
        private GfiAppFramework.UI.ActionLinkLabel actIncreasePriority;
        private GfiAppFramework.UI.ActionLinkLabel actDecreasePriority;
        private GfiAppFramework.UI.ActionLinkLabel actEditSchedule;
        private System.Windows.Forms.ContextMenuStrip menuJob;
        private System.Windows.Forms.ToolStripMenuItem mnuJobDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuIncreasePriority;
        private System.Windows.Forms.ToolStripMenuItem mnuDecresePriority;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuJobProperties;
        private System.Windows.Forms.ContextMenuStrip menuGeneral;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateNewJob;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneralProperties;
        private System.Windows.Forms.ContextMenuStrip menuEmptyList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ContextMenuStrip menuJobsMultiselection;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteJobs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem enableAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuJobEnable;
        private System.Windows.Forms.ColumnHeader columnHeaderFilter;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private GfiAppFramework.UI.ActionLinkLabel actOpenGeneralProperties;
        private GfiAppFramework.UI.ActionLinkLabel actRunJobNow;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem runJobNowToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeaderLastRun;
        private System.Windows.Forms.ColumnHeader columnHeaderLastStatus;
        private System.Windows.Forms.Panel panelMain;
        private GfiAppFramework.UI.PageHeader pageHeader;
        private GfiAppFramework.UI_Controls.ActionsNavigationPanelEx actionNavHelp;
        private GfiAppFramework.UI.ActionLinkLabel actLinkQuickGuide;
        private CommonUtils.QSDMinimizeButton.QuickGuide quickGuide1;
        private System.Windows.Forms.Panel panelContentDbOP;
        private CommonUtils.Panels.HeaderPanelBorder headerPanelBorder;
        private GfiAppFramework.UI.ActionLinkLabel actionQucikLaunch;
        private GfiAppFramework.UI.ActionLinkLabel actionLinkHelp;
        private GfiAppFramework.UI.ActionLinkLabel actionLinkFaq;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.ColumnHeader columnHeaderDateRangeFilter;
    }
}
