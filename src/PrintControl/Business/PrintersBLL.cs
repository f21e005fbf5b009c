using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class PrintersBLL
    {
        public static PrintersEntity GetPrinterByPrinterIP(string printerIp) { throw new NotImplementedException(); }
        public static PrintersEntity GetPrinterByPrinterName(string printerName) { throw new NotImplementedException(); }
        public static PrintersEntity GetPrinterByMfpSerialNumber(string serialNumber) { throw new NotImplementedException(); }
        public static IEnumerable<PrintersEntity> GetPrinters() { throw new NotImplementedException(); }
        public static List<PrintersEntity> GetPrintersByPgroupID(int groupId) { throw new NotImplementedException(); }
        public static IEnumerable<PrintersEntity> GetVirtualPrintersByPgroupIDlst(List<string> groupIds) { throw new NotImplementedException(); }
        public static Hashtable GetMFPPrinterNameAndIp() { throw new NotImplementedException(); }
    }
}
