using System;

namespace PrintControl.Entity
{
    /// <summary>
    /// A finished job recorded in the print log (table PrintLogs).
    /// </summary>
    public class PrintLogsEntity
    {
        public string ImgFileName { get; set; }
        public DateTime SubmitTime { get; set; }
        public string User { get; set; }
        public string PrinterServer { get; set; }
    }
}
