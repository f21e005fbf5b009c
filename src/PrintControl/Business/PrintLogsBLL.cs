using System;
using System.Linq;
using System.Reflection;
using PrintControl.BO;

namespace PrintControl.Business
{
    /// <summary>
    /// The log of jobs done at the MFPs. A job report is "Name=value" pairs of JobDetailPlugIn's
    /// properties joined by '&amp;' ("UserName=alice&amp;JobType=C&amp;MonoPages=3...").
    /// </summary>
    public static class PrintLogsBLL
    {
        /// <summary>
        /// Saves a terminal's job report for the MFP at ipAddress, priced as a plug-in's job: "0"
        /// saved, "1" the report names no user.
        /// </summary>
        public static string SavePrintLog(string jobReport, string ipAddress)
        {
            JobDetailPlugIn job = new JobDetailPlugIn();
            foreach (string[] pair in jobReport.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2))
            {
                PropertyInfo property = typeof(JobDetailPlugIn).GetProperty(pair[0]);
                if (property != null)
                {
                    property.SetValue(job, Convert.ChangeType(pair[1], property.PropertyType));
                }
            }
            if (string.IsNullOrEmpty(job.UserName))
            {
                return "1";
            }
            job.PrinterIP = ipAddress;
            SavePriced(job, jobReport);
            return "0";
        }

        /// <summary>
        /// Saves a plug-in's job, priced from the printer's price list; its report joins the pairs
        /// with separator.
        /// </summary>
        public static void SavePrintLog(JobDetailPlugIn job, string separator)
        {
            SavePriced(job, Report(job, separator));
        }

        public static void SavePrintLog(JobDetailPlugIn job, decimal totalCost, decimal monoCost, decimal colorCost, decimal paperCost)
        {
            Insert(job, totalCost, monoCost, colorCost, paperCost, Report(job, "&"));
        }

        /// <summary>
        /// Saves the job priced from its printer's price list, with its report.
        /// </summary>
        private static void SavePriced(JobDetailPlugIn job, string report)
        {
            decimal mono = 0, color = 0, paper = 0;
            decimal total = CostBLL.GetTotalScanMonoColorPaperCost(job.PrinterIP, job.PaperSize, job.Copies, job.Duplex,
                job.ColorPages, job.MonoPages, ref mono, ref color, ref paper, job.JobType);
            Insert(job, total, mono, color, paper, report);
        }

        private static string Report(JobDetailPlugIn job, string separator)
        {
            return string.Join(separator, typeof(JobDetailPlugIn).GetProperties().Select(p => p.Name + "=" + p.GetValue(job)));
        }

        private static void Insert(JobDetailPlugIn job, decimal totalCost, decimal monoCost, decimal colorCost, decimal paperCost, string detail)
        {
            DbHelper.Execute("INSERT INTO PrintLogs (UserName, PrinterIP, JobType, DocumentName, PaperSize, Copies, Duplex, ColorPages, MonoPages, " +
                "TotalCost, MonoCost, ColorCost, PaperCost, Detail, SubmitTime) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                job.UserName, job.PrinterIP, job.JobType, job.DocumentName, job.PaperSize, job.Copies, job.Duplex, job.ColorPages, job.MonoPages,
                totalCost, monoCost, colorCost, paperCost, detail, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
