// Stand-in for the job-runner service (process esmdlibm) that the settings library's JobRunner
// starts. The service is not here: the job's status records that it was started now and that no
// runner ran it, so the page's Last run and Last status columns show what happened.
using System;
using selmcrmi.DatabaseMaintenance;

namespace selmcrmi.ImportExportSettings
{
    public static class JobRunner
    {
        public static void RunImportExportJob(ImportExportJob job, bool runNow, bool wait)
        {
            JobStatus status = new JobStatus();
            status.JobId = job.Id;
            status.LastRun = DateTime.Now;
            status.WasRuned = true;
            status.IsRuning = false;
            status.LastRunSucceded = false;
            status.ErrorMessage = "no job runner service is installed, the job did not run";
            MaintenanceSettingsMgr.SaveJobStatus(status);
            LANDETROLog.LogWarning("Job {0} started: {1}", job.Id, status.ErrorMessage);
        }
    }
}
