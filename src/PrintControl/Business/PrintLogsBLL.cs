using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class PrintLogsBLL
    {
        public static string SavePrintLog(string jobReport, string ipAddress) { throw new NotImplementedException(); }
        public static string SavePrintLog(JobDetailPlugIn job, string separator) { throw new NotImplementedException(); }
        public static void SavePrintLog(JobDetailPlugIn job, decimal totalCost, decimal monoCost, decimal colorCost, decimal paperCost) { throw new NotImplementedException(); }
    }
}
