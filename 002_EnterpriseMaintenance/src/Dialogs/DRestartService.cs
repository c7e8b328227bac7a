/*
 * Restarts the Windows service named by the branding property "ServiceName" on a background
 * worker, while this modal dialog shows progress. Loading the form starts the worker. DoWork stops
 * the service if it is running or starting, waits for it to leave StopPending, then flushes
 * settings and starts the service again only if it had been running. The progress values 0, 10, 50
 * and 100 also act as status codes that ProgressChanged turns into label text. The fields
 * errorOcurred and engineWasRunning are set on the worker thread and read later by StartService
 * and by RunWorkerCompleted, which shows any cancel or error message and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;

using CommonUtils;
using selmcrmi;

namespace EnterpriseMaintenance.Dialogs
{
    using GfiAppFramework;
    using EnterpriseMaintenance.Properties;

    public partial class DRestartService : Form
    {
        /// <summary>
        /// Set by both catch blocks. Those blocks swallow the exception, so e.Error stays null, and
        /// RunWorkerCompleted checks this flag as well.
        /// </summary>
        private bool errorOcurred;
        private ServiceController serviceEngine;
        /// <summary>
        /// Becomes true only when StopService finds the service Running or StartPending.
        /// StartService restarts the service only in that case, so a service that was already
        /// stopped stays stopped.
        /// </summary>
        private bool engineWasRunning;

        public DRestartService()
        {
            InitializeComponent();

            Branding brand = new Branding();
            // One controller is reused for the whole run. Its Status is a cached value, which is
            // why every status check below is preceded by Refresh.
            serviceEngine = new ServiceController( brand.GetProperty( "ServiceName" ) );
        }

        /// <summary>
        /// Runs on the worker thread. Cancellation is checked only between the stop and start
        /// steps, so a cancel request never interrupts the stop. A cancel after the stop leaves the
        /// service stopped, and e.Cancel makes RunWorkerCompleted show the cancel message.
        /// </summary>
        private void backgroundWorkerServiceManager_DoWork( object sender, DoWorkEventArgs e )
        {
            // Stop service...
            StopService();

            // ...start service...
            if ( !this.backgroundWorkerServiceManager.CancellationPending )
            {
                StartService();
            }
            else
            { // Cancellation detected, no more work...
                this.backgroundWorkerServiceManager.ReportProgress( 100 );
                e.Cancel = true;
            }
        }

        public void StopService()
        {
            GFILog.LogInfo( "Stopping service (if started)...", new object[0] );
            serviceEngine.Refresh();
            try
            {
                // Check service is running or in start pending mode...
                bool serviceIsRunning = ( serviceEngine.Status == ServiceControllerStatus.Running || serviceEngine.Status == ServiceControllerStatus.StartPending );
                if ( serviceIsRunning )
                {
                    // Yes, it is running, stop it...
                    engineWasRunning = true;
                    // Progress 0 shows the get-state text, and it is reported only when a stop is
                    // really needed.
                    this.backgroundWorkerServiceManager.ReportProgress( 0 );

                    // stop over an engine that's been in start pending state
                    // for more than two seconds creates problems. wait first 
                    // to allow the service finish the transition, if any
                    Thread.Sleep( 2000 );

                    serviceEngine.Stop();
                }

                serviceEngine.Refresh();

                this.backgroundWorkerServiceManager.ReportProgress( 10 );

                // ...and now wait until service has stopped...
                while ( serviceEngine.Status == ServiceControllerStatus.StopPending )
                {   // Not stopped yet, wait...
                    // Polls every 500 ms. Refresh is needed on each pass, or Status would keep
                    // returning the stale cached value.
                    Thread.Sleep( 500 );
                    serviceEngine.Refresh();
                }

                // Progress 50 switches the label to the starting text before StartService runs.
                this.backgroundWorkerServiceManager.ReportProgress( 50 );
            }
            catch ( Exception ex )
            {   // Service probably is not installed
                errorOcurred = true;
                GFILog.LogError( "Exception ({0}). Possible cause the service is not installed properly.", ex.Message );
                // After a failure, DoWork still calls StartService unless a cancel is pending.
                this.backgroundWorkerServiceManager.ReportProgress( 100 );
            }
            GFILog.LogInfo( "Service stopped.", new object[0] );
        }

        public void StartService()
        {
            try
            {
                GFILog.LogInfo( "Flushing settings...", new object[0] );
                // Settings are flushed whether or not the service will be restarted.
                ConfigMgr.FlushSettings();
                GFILog.LogInfo( "Settings flushed.", new object[0] );

                if ( engineWasRunning )
                {
                    GFILog.LogInfo( "Starting service...", new object[0] );

                    serviceEngine.Refresh();
                    // The status is read again here because the service may have changed state
                    // since StopService finished.
                    bool serviceIsStopped = ( serviceEngine.Status == ServiceControllerStatus.Stopped || serviceEngine.Status == ServiceControllerStatus.StopPending );
                    if ( serviceIsStopped )
                    { // We stopped it, best be a good samaritan and put it back to work...
                        serviceEngine.Start();

                        // start over an engine that's been in start pending state
                        // for more than two seconds creates problems. wait first 
                        // to allow the service finish the transition, if any
                        Thread.Sleep( 2000 );
                        // If the service was neither Stopped nor StopPending, this report is
                        // skipped and the bar stays at 50.
                        this.backgroundWorkerServiceManager.ReportProgress( 100 );
                    }

                    GFILog.LogInfo( "Service started.", new object[0] );
                }
                else
                {
                    this.backgroundWorkerServiceManager.ReportProgress( 100 );
                }
            }
            catch ( Exception ex )
            {   // Service probably is not installed
                errorOcurred = true;
                GFILog.LogError( "Exception ({0}). Possible cause the service is not installed properly.", ex.Message );
                this.backgroundWorkerServiceManager.ReportProgress( 100 );
            }
        }

        private void backgroundWorkerServiceManager_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            // Only these four values change the label; any other value just moves the bar.
            if ( e.ProgressPercentage == 0 )
            {
                lblStatus.Text = Resources.ServiceGetState;
            }
            else if ( e.ProgressPercentage == 10 )
            {
                lblStatus.Text = Resources.ServiceStopping;
            }
            else if ( e.ProgressPercentage == 50 )
            {
                lblStatus.Text = Resources.ServiceStarting;
            }
            else if ( e.ProgressPercentage == 100 )
            {
                lblStatus.Text = Resources.ServiceSuccess;
            }

            progressBar.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerServiceManager_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // A cancel takes precedence over an error. On success no message is shown and the
            // dialog simply closes.
            if ( e.Cancelled )
            {
                MsgBox.Show( Resources.ServiceCancel, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
            else if ( e.Error != null || this.errorOcurred )
            {
                MsgBox.Show( Resources.ServiceError, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

            Close();
        }

        private void DRestartService_Load( object sender, EventArgs e )
        {
            backgroundWorkerServiceManager.RunWorkerAsync();
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            backgroundWorkerServiceManager.CancelAsync();
            // Disabling the button means the cancel request is sent only once. The dialog closes
            // itself when the worker completes.
            btnCancel.Enabled = false;
        }
    }
}
