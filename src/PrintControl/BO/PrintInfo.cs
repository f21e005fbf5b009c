using System;

namespace PrintControl.BO
{
    /// <summary>
    /// What a print job consumes, for pricing it.
    /// </summary>
    public class PrintInfo
    {
        public string PaperSize { get; set; }
        public int Copies { get; set; }
        public string Duplex { get; set; }
        public int ColorPages { get; set; }
        public int MonoPages { get; set; }
    }
}
