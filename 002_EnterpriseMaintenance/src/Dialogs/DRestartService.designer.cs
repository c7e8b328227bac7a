using System;
using System.Drawing;
using System.Windows.Forms;

namespace EnterpriseMaintenance.Dialogs
{
    using EnterpriseMaintenance.Properties;

    partial class DRestartService
    {
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager( typeof( DRestartService ) );
            this.progressBar = new global::System.Windows.Forms.ProgressBar();
            this.lblStatus = new global::System.Windows.Forms.Label();
            this.btnCancel = new global::System.Windows.Forms.Button();
            this.pictureBox = new global::System.Windows.Forms.PictureBox();
            this.backgroundWorkerServiceManager = new global::System.ComponentModel.BackgroundWorker();
            ( (global::System.ComponentModel.ISupportInitialize)( this.pictureBox ) ).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources( this.progressBar, "progressBar" );
            this.progressBar.Name = "progressBar";
            // 
            // lblStatus
            // 
            resources.ApplyResources( this.lblStatus, "lblStatus" );
            this.lblStatus.Name = "lblStatus";
            // 
            // btnCancel
            // 
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::EnterpriseMaintenance.Properties.Resources.service;
            resources.ApplyResources( this.pictureBox, "pictureBox" );
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // backgroundWorkerServiceManager
            // 
            this.backgroundWorkerServiceManager.WorkerReportsProgress = true;
            this.backgroundWorkerServiceManager.WorkerSupportsCancellation = true;
            this.backgroundWorkerServiceManager.DoWork += new System.ComponentModel.DoWorkEventHandler( this.backgroundWorkerServiceManager_DoWork );
            this.backgroundWorkerServiceManager.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.backgroundWorkerServiceManager_RunWorkerCompleted );
            this.backgroundWorkerServiceManager.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.backgroundWorkerServiceManager_ProgressChanged );
            // 
            // DRestartService
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.pictureBox );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.lblStatus );
            this.Controls.Add( this.progressBar );
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DRestartService";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler( this.DRestartService_Load );
            ( (global::System.ComponentModel.ISupportInitialize)( this.pictureBox ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.ComponentModel.BackgroundWorker backgroundWorkerServiceManager;
    }
}
