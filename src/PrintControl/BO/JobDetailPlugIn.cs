using System;

namespace PrintControl.BO
{
    /// <summary>
    /// The result of a job done at an MFP, as sent by a plug-in.
    /// </summary>
    public class JobDetailPlugIn
    {
        public string UserName { get; set; }
        public string PrinterIP { get; set; }
        public string JobType { get; set; }
        public string DocumentName { get; set; }
        public string PaperSize { get; set; }
        public int Copies { get; set; }
        public string Duplex { get; set; }
        public int ColorPages { get; set; }
        public int MonoPages { get; set; }
    }
}
