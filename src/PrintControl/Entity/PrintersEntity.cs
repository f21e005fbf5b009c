using System;

namespace PrintControl.Entity
{
    /// <summary>
    /// A printer or MFP known to the print control system (table Printers).
    /// </summary>
    public class PrintersEntity
    {
        public int PrinterID { get; set; }
        public string PrinterName { get; set; }
        public string PrinterIP { get; set; }
        public string MFPSN { get; set; }
        public string PrinterType { get; set; }
        public string IsFollowMe { get; set; }
        public string IsCardLogin { get; set; }
        public string PrinterGroupID { get; set; }
        public int ServerID { get; set; }
    }
}
