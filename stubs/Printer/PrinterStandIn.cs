// Stand-in for the printer a released job is sent to (a device, not rebuilt here): each job is
// appended as one line to the printer log named by the appSetting "PrinterLog" ("~/" the site's
// folder).
using System;
using System.IO;
using PrintControl.Entity;

namespace Printer
{
    public static class PrinterStandIn
    {
        /// <summary>
        /// Appends "time queueId user document pages copies duplex printerIp" to the printer log.
        /// </summary>
        public static void Print(PrintQueueEntity job, string printerIp)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3} {4} {5} {6} {7}{8}",
                DateTime.Now, job.QUEUE_ID, job.USER_NAME, job.DOCUMENT_TITLE, job.TOTAL_PAGES,
                job.COPIES, job.DUPLEX, printerIp, Environment.NewLine);
            lock (typeof(PrinterStandIn))
            {
                File.AppendAllText(Helper.ConfigFileInfo.GetAppSettingPath("PrinterLog"), line);
            }
        }
    }
}
