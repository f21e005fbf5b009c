using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class CostBLL
    {
        public static decimal GetTotalMonoColorPaperCost(string printerIp, PrintInfo printInfo, ref decimal monoCost, ref decimal colorCost, ref decimal paperCost, string jobType) { throw new NotImplementedException(); }
        public static decimal GetTotalScanMonoColorPaperCost(string printerIp, string paperSize, int copies, string duplex, int colorPages, int monoPages, ref decimal monoCost, ref decimal colorCost, ref decimal paperCost, string jobType) { throw new NotImplementedException(); }
    }
}
