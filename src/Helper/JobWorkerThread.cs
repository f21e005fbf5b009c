using System;
using System.Collections.Generic;
using System.Web;
using Osa.Util;

namespace Helper
{
    /// <summary>
    /// Runs a session's scan job on its MFP (on a thread of its own) and has the MFP show the job's
    /// status page: "started", then how it ended. A running job can be found by its id and
    /// cancelled.
    /// </summary>
    public class JobWorkerThread
    {
        private static readonly Dictionary<string, JobWorkerThread> jobs = new Dictionary<string, JobWorkerThread>();

        public ScanUISession session;

        private readonly string jobId = Guid.NewGuid().ToString("N");
        private MFPCoreWSEx mfp;

        public static JobWorkerThread Get(string jobId)
        {
            JobWorkerThread job;
            lock (jobs)
            {
                jobs.TryGetValue(jobId ?? string.Empty, out job);
            }
            return job;
        }

        public void RunScan()
        {
            try
            {
                mfp = session.GetConfiguredMfpCoreWS();
                lock (jobs)
                {
                    jobs[jobId] = this;
                }
                ShowStatus("JOB_STARTED");
                ShowStatus(mfp.ExecuteScanJob(jobId, session.Job, session.ScanFilesFolder));
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog("JobWorkerThread.RunScan", ex);
            }
            finally
            {
                lock (jobs)
                {
                    jobs.Remove(jobId);
                }
            }
        }

        public void Cancel()
        {
            mfp.CancelScanJob(jobId);
        }

        private void ShowStatus(string status)
        {
            mfp.ShowScreen(string.Format("{0}?UISessionId={1}&status={2}&msg={3}",
                VirtualPathUtility.ToAbsolute("~/Scan/jobstatus.aspx"), HttpUtility.UrlEncode(session.Id), status, jobId));
        }
    }
}
