// Stand-in for the MFP's scan calls (the device is not rebuilt here): the scan-job template comes
// from the device's data file (App_Data/mfp-device.xml, element "scan-job"); a scan job "runs" for
// the seconds that element gives unless it is cancelled, then fails with the device's error code
// its "fault" attribute gives, if any. Each call is one line in the device log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;

namespace Osa.Util
{
    public partial class MFPCoreWSEx
    {
        private static readonly Dictionary<string, ManualResetEvent> scanJobs = new Dictionary<string, ManualResetEvent>();

        /// <summary>
        /// The scan job's settable properties: allowed values with their panel texts, min/max,
        /// max-occurs and the default settings.
        /// </summary>
        public XElement GetScanJobTemplate()
        {
            Log("GetJobTemplate", "scan");
            return ScanJobData();
        }

        /// <summary>
        /// Scans with the job's settings, sending the files to folder; returns how the job ended:
        /// "JOB_FINISHED", or "JOB_CANCELED" when CancelScanJob came first. A failing job throws a
        /// SOAP fault whose code is the device's error code.
        /// </summary>
        public string ExecuteScanJob(string jobId, XElement job, string folder)
        {
            ManualResetEvent cancel = new ManualResetEvent(false);
            lock (scanJobs)
            {
                scanJobs[jobId] = cancel;
            }
            Log("ExecuteScanJob", jobId + " " + folder + " " + string.Join(" ", job.Elements("property").Select(p =>
                (string)p.Attribute("sysname") + "=" + string.Join(",", p.Elements("setting").Select(s => s.Value)))));
            bool canceled = cancel.WaitOne(TimeSpan.FromSeconds((int)ScanJobData().Attribute("seconds")));
            lock (scanJobs)
            {
                scanJobs.Remove(jobId);
            }
            string fault = (string)ScanJobData().Attribute("fault");
            if (fault != null)
            {
                throw new SoapException("The scan job failed", new XmlQualifiedName(fault));
            }
            return canceled ? "JOB_CANCELED" : "JOB_FINISHED";
        }

        public void CancelScanJob(string jobId)
        {
            Log("CancelJob", jobId);
            ManualResetEvent cancel;
            lock (scanJobs)
            {
                if (scanJobs.TryGetValue(jobId, out cancel))
                {
                    cancel.Set();
                }
            }
        }

        private static XElement ScanJobData()
        {
            return DeviceData().Element("scan-job");
        }
    }
}
