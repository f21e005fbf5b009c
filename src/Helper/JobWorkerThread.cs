using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services.Protocols;
using Osa.Util;

namespace Helper
{
    /// <summary>
    /// Runs a session's scan job on its MFP (on a thread of its own) and has the MFP show the job's
    /// status page: "started", then how it ended; a job that fails has it show the job error page
    /// with the device's error code (a SOAP fault's code). A running job can be found by its id and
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
                SoapException fault = ex as SoapException;
                try
                {
                    Show("joberror.aspx", "&msg=" + (fault == null ? "" : HttpUtility.UrlEncode(fault.Code.Name)));
                }
                catch (Exception showEx)
                {
                    LogHelper.WriteErrorLog("JobWorkerThread.RunScan", showEx);
                }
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
            Show("jobstatus.aspx", "&status=" + status + "&msg=" + jobId);
        }

        /// <summary>
        /// Has the MFP show the scan page for the session, with the query's further parameters.
        /// </summary>
        private void Show(string page, string query)
        {
            mfp.ShowScreen(VirtualPathUtility.ToAbsolute("~/Scan/" + page) + "?UISessionId=" + HttpUtility.UrlEncode(session.Id) + query);
        }
    }
}
