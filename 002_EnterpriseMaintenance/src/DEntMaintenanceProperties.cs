/*
 * Edits the maintenance schedule held in ImpExpSettingsMgr.Schedule through one property page. On
 * Load the stored time frame, start date and interval are copied into a 7 by 24 calendar grid, two
 * date-time pickers and a number-plus-unit pair, and IsDirty is then cleared. The change handlers
 * set IsDirty again when the user edits. ValidateData checks the interval before SaveData writes
 * the three values back, commits them and logs audit entries. The interval is stored in hours and
 * is shown in days when it is 24 or more.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils.PropertyPage;
using CommonUtils;
using EnterpriseMaintenance.Properties;
using EventsManagerAudit;
using selmcrmi;
using selmcrmi.ImportExportSettings;


namespace EnterpriseMaintenance
{
	public class DEntMaintenanceProperties : CommonUtils.PropertyPage.PropertyPageBase
	{
		private bool			openOnSchedulePage = false;
		/// <summary>
		/// Cleared on Load and set by edInstanceID_TextChanged.
		/// </summary>
		private bool			hasInstanceIdChanged = false;
		public bool				InstanceIdChanged = false;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabPage tabPageSchedule;
		private CommonUtils.PropertyPage.PropertyPageHeader propertyPageHeader1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private CommonUtils.CalendarList calendarList;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dtpkNextScanTime;
		private System.Windows.Forms.DateTimePicker dtpkNextScanDate;
		private System.Windows.Forms.Label lblNextScan;
		private System.Windows.Forms.ComboBox cbFrequencyUnit;
		private System.Windows.Forms.TextBox edFrequency;

		public DEntMaintenanceProperties()
		{
			InitializeComponent();
		}

		public bool OpenOnSchedulePage
		{
			get{return this.openOnSchedulePage;} 
			set{this.openOnSchedulePage = value;}
		}

		public bool HasInstanceIdChanged
		{
			get{return this.hasInstanceIdChanged;}
			set{this.hasInstanceIdChanged = value;}
		}


		#region Event Handlers

		private void DEntMaintenanceProperties_Load(object sender, System.EventArgs e)
		{
			// enter data from ImpExpMgr into controls
			NormalOpTimeEncoder nopEnc = new NormalOpTimeEncoder(ImpExpSettingsMgr.Schedule.TimeFrame != null ? ImpExpSettingsMgr.Schedule.TimeFrame : (String)"");
			// A null TimeFrame is decoded as an empty string. Each of the 7 by 24 cells is then
			// copied from the decoder into the grid.
			for(short x=0; x<7; x++)
				for(short y=0; y<24; y++)
					this.calendarList[x, y] = nopEnc[x, y];

			// Both pickers get the full StartDate. The date picker shows its date part and the
			// time picker its clock part, and GetStartDateTime joins them again.
			dtpkNextScanDate.Value = ImpExpSettingsMgr.Schedule.StartDate;
			dtpkNextScanTime.Value = ImpExpSettingsMgr.Schedule.StartDate;

			// Intervals of 24 hours or more select Days and use integer division. For example, 48
			// shows as 2 days, 30 as 1 day (the remaining 6 hours are dropped), and 12 as 12
			// hours.
			cbFrequencyUnit.SelectedIndex = ImpExpSettingsMgr.Schedule.Interval > 23 ? 1 : 0;
			edFrequency.Text = (ImpExpSettingsMgr.Schedule.Interval > 23 ? ImpExpSettingsMgr.Schedule.Interval / 24 : ImpExpSettingsMgr.Schedule.Interval).ToString();

			// Filling the controls above fires their change handlers, so both flags are reset only
			// after all values are set.
			this.hasInstanceIdChanged = false;

			this.IsDirty = false;
		}

		private void DEntMaintenanceProperties_SaveData(bool isNew, CommonUtils.PropertyPage.PropertyPageBase sender)
		{
			// The values are gathered from the controls first, then committed together, and only
			// then is the audit trail written.
			ImpExpSettingsMgr.Schedule.TimeFrame	= GetScheduleTime();
			ImpExpSettingsMgr.Schedule.StartDate	= this.GetStartDateTime();
			ImpExpSettingsMgr.Schedule.Interval		= this.GetScanFrequency();
			ImpExpSettingsMgr.CommitChanges();

			// Log audit trail
			Audit.LogInfo(Resources.AuditUpdateOptions);
			Audit.LogInfoDB(EventsManagerAudit.EventType.ConfigurePlusDocsMaintenanceServiceStd,Resources.AuditUpdateOptions);
			AuditOperation.LogInfo("Database Operations : Change settings");
		}

		string GetScheduleTime()
		{
			// Starts from an empty encoder, copies every grid cell back and serializes the result.
			NormalOpTimeEncoder nopEnc = new NormalOpTimeEncoder("");
			for(int x=0; x<7; x++)
				for(int y=0; y<24; y++)
					nopEnc[x, y] = this.calendarList[x, y];
			
			return nopEnc.ToString();
		}

		/// <summary>
		/// The date picker's midnight gets the hour, minute and second of the time picker added, so
		/// its milliseconds are dropped. For example, day D with 14:30:05 gives D at 14:30:05.
		/// </summary>
		DateTime GetStartDateTime()
		{
			DateTime start = this.dtpkNextScanDate.Value.Date;
			start = start.AddHours(this.dtpkNextScanTime.Value.Hour);
			start = start.AddMinutes(this.dtpkNextScanTime.Value.Minute);
			start = start.AddSeconds(this.dtpkNextScanTime.Value.Second);
			return start;
		}

		int GetScanFrequency()
		{
			// Convert throws on empty or non-numeric text, so this relies on ValidateData having
			// passed. Days multiply by 24, so 3 days become 72 hours.
			int freq = Convert.ToInt32(edFrequency.Text);
			if(this.cbFrequencyUnit.SelectedIndex == 1)
				freq *= 24;
			return freq;
		}

		private bool DEntMaintenanceProperties_ValidateData()
		{
			bool validInterval = true;
			try
			{
				int interval = Convert.ToInt32(this.edFrequency.Text);

				// Hours must be 1 to 23 and days at least 1. A parse failure is caught below and
				// counts as invalid.
				switch(this.cbFrequencyUnit.SelectedIndex)
				{
					case 0: // hours
						if(interval < 1 || interval > 23)
							validInterval = false;
						break;
					case 1: // days
						if(interval < 1)
							validInterval = false;
						break;
				}
			}
			catch(Exception)
			{
				validInterval = false;
			}

			if(!validInterval)
			{
				// Before warning, the schedule tab is shown and focus moves to the interval box so
				// the user can correct it.
				this.tabProperties.SelectedTab = tabPageSchedule;
				MsgBox.Show(this, Resources.InvalidInterval, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.edFrequency.Focus();
				return false;
			}
			return true;
		}

		#endregion

		#region dirty events
		private void calendarList_Change(object sender, System.EventArgs e)
		{
			this.IsDirty = true;	
		}

		private void edFrequency_TextChanged(object sender, System.EventArgs e)
		{
			this.IsDirty = true;
		}

		private void cbFrequencyUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.IsDirty = true;
		}

		/// <summary>
		/// Both the date picker and the time picker are wired to this handler.
		/// </summary>
		private void dtpkNextScanDate_ValueChanged(object sender, System.EventArgs e)
		{
			this.IsDirty = true;	
		}

		private void edInstanceID_TextChanged(object sender, System.EventArgs e)
		{
			this.IsDirty = true;	
			this.hasInstanceIdChanged = true;
		}
		#endregion //dirty events

		private void edFrequency_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and backspace reach the box. With MaxLength 3, typed input tops out at
			// 999.
			if(!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
				e.Handled = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPageSchedule = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.dtpkNextScanTime = new System.Windows.Forms.DateTimePicker();
			this.dtpkNextScanDate = new System.Windows.Forms.DateTimePicker();
			this.lblNextScan = new System.Windows.Forms.Label();
			this.cbFrequencyUnit = new System.Windows.Forms.ComboBox();
			this.edFrequency = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.calendarList = new CommonUtils.CalendarList();
			this.propertyPageHeader1 = new CommonUtils.PropertyPage.PropertyPageHeader();
			this.tabProperties.SuspendLayout();
			this.tabPageSchedule.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.Add(this.tabPageSchedule);
			// 
			// tabPageSchedule
			// 
			this.tabPageSchedule.Controls.Add(this.label3);
			this.tabPageSchedule.Controls.Add(this.dtpkNextScanTime);
			this.tabPageSchedule.Controls.Add(this.dtpkNextScanDate);
			this.tabPageSchedule.Controls.Add(this.lblNextScan);
			this.tabPageSchedule.Controls.Add(this.cbFrequencyUnit);
			this.tabPageSchedule.Controls.Add(this.edFrequency);
			this.tabPageSchedule.Controls.Add(this.label2);
			this.tabPageSchedule.Controls.Add(this.label1);
			this.tabPageSchedule.Controls.Add(this.pictureBox3);
			this.tabPageSchedule.Controls.Add(this.pictureBox2);
			this.tabPageSchedule.Controls.Add(this.pictureBox1);
			this.tabPageSchedule.Controls.Add(this.calendarList);
			this.tabPageSchedule.Controls.Add(this.propertyPageHeader1);
			this.tabPageSchedule.Location = new System.Drawing.Point(4, 22);
			this.tabPageSchedule.Name = "tabPageSchedule";
			this.tabPageSchedule.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSchedule.Size = new System.Drawing.Size(373, 335);
			this.tabPageSchedule.TabIndex = 1;
			this.tabPageSchedule.Text = "Schedule";
			this.tabPageSchedule.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(35, 272);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(81, 14);
			this.label3.TabIndex = 35;
			this.label3.Text = "&Interval:";
			// 
			// dtpkNextScanTime
			// 
			this.dtpkNextScanTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpkNextScanTime.Location = new System.Drawing.Point(238, 296);
			this.dtpkNextScanTime.Name = "dtpkNextScanTime";
			this.dtpkNextScanTime.ShowUpDown = true;
			this.dtpkNextScanTime.Size = new System.Drawing.Size(94, 20);
			this.dtpkNextScanTime.TabIndex = 34;
			this.dtpkNextScanTime.ValueChanged += new System.EventHandler(this.dtpkNextScanDate_ValueChanged);
			// 
			// dtpkNextScanDate
			// 
			this.dtpkNextScanDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpkNextScanDate.Location = new System.Drawing.Point(126, 296);
			this.dtpkNextScanDate.MinDate = new System.DateTime(2006, 1, 1, 0, 0, 0, 0);
			this.dtpkNextScanDate.Name = "dtpkNextScanDate";
			this.dtpkNextScanDate.Size = new System.Drawing.Size(108, 20);
			this.dtpkNextScanDate.TabIndex = 33;
			this.dtpkNextScanDate.ValueChanged += new System.EventHandler(this.dtpkNextScanDate_ValueChanged);
			// 
			// lblNextScan
			// 
			this.lblNextScan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblNextScan.Location = new System.Drawing.Point(35, 300);
			this.lblNextScan.Name = "lblNextScan";
			this.lblNextScan.Size = new System.Drawing.Size(81, 14);
			this.lblNextScan.TabIndex = 32;
			this.lblNextScan.Text = "Start date&time:";
			// 
			// cbFrequencyUnit
			// 
			this.cbFrequencyUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFrequencyUnit.ItemHeight = 13;
			this.cbFrequencyUnit.Items.AddRange(new object[] {
															 "Hours",
															 "Days"});
			this.cbFrequencyUnit.Location = new System.Drawing.Point(238, 269);
			this.cbFrequencyUnit.Name = "cbFrequencyUnit";
			this.cbFrequencyUnit.Size = new System.Drawing.Size(94, 21);
			this.cbFrequencyUnit.TabIndex = 31;
			this.cbFrequencyUnit.SelectedIndexChanged += new System.EventHandler(this.cbFrequencyUnit_SelectedIndexChanged);
			// 
			// edFrequency
			// 
			this.edFrequency.Location = new System.Drawing.Point(126, 269);
			this.edFrequency.MaxLength = 3;
			this.edFrequency.Name = "edFrequency";
			this.edFrequency.Size = new System.Drawing.Size(108, 20);
			this.edFrequency.TabIndex = 30;
			this.edFrequency.Text = "15";
			this.edFrequency.TextChanged += new System.EventHandler(this.edFrequency_TextChanged);
			this.edFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edFrequency_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 248);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(329, 13);
			this.label2.TabIndex = 29;
			this.label2.Text = "Specify the time when the maintenance options should be executed:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(307, 13);
			this.label1.TabIndex = 28;
			this.label1.Text = "Mark the intervals when maintenance options can be executed:";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = Resources.SUN16;
			this.pictureBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox3.Location = new System.Drawing.Point(195, 85);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(16, 16);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 27;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = Resources.MOON16;
			this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox2.Location = new System.Drawing.Point(333, 88);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 26;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Resources.MOON16;
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(50, 88);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 25;
			this.pictureBox1.TabStop = false;
			// 
			// calendarList
			// 
			this.calendarList.Location = new System.Drawing.Point(15, 101);
			this.calendarList.Name = "calendarList";
			this.calendarList.Size = new System.Drawing.Size(342, 136);
			this.calendarList.TabIndex = 24;
			this.calendarList.Change += new System.EventHandler(this.calendarList_Change);
			// 
			// propertyPageHeader1
			// 
			this.propertyPageHeader1.Dock = System.Windows.Forms.DockStyle.Top;
			this.propertyPageHeader1.Image = Resources.schedule32;
			this.propertyPageHeader1.Location = new System.Drawing.Point(3, 3);
			this.propertyPageHeader1.Name = "propertyPageHeader1";
			this.propertyPageHeader1.Size = new System.Drawing.Size(367, 52);
			this.propertyPageHeader1.TabIndex = 0;
			this.propertyPageHeader1.TabStop = false;
			this.propertyPageHeader1.Title = "Please set the schedule options";
			// 
			// DEntMaintenanceProperties
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(399, 408);
			this.Name = "DEntMaintenanceProperties";
			this.Text = "Database Operations Options";
			this.SaveData += new CommonUtils.PropertyPage.PropertyPageBase.SaveDataDelegate(this.DEntMaintenanceProperties_SaveData);
			this.ValidateData += new CommonUtils.PropertyPage.PropertyPageBase.ValidateDataDelegate(this.DEntMaintenanceProperties_ValidateData);
			this.Load += new System.EventHandler(this.DEntMaintenanceProperties_Load);
			this.tabProperties.ResumeLayout(false);
			this.tabPageSchedule.ResumeLayout(false);
			this.tabPageSchedule.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
