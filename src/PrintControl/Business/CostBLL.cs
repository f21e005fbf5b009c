using System;
using PrintControl.BO;

namespace PrintControl.Business
{
    /// <summary>
    /// Job prices from the printer's price list (table Costs).
    /// </summary>
    public static class CostBLL
    {
        public static decimal GetTotalMonoColorPaperCost(string printerIp, PrintInfo printInfo, ref decimal monoCost, ref decimal colorCost, ref decimal paperCost, string jobType)
        {
            return GetTotalScanMonoColorPaperCost(printerIp, printInfo.PaperSize, printInfo.Copies, printInfo.Duplex,
                printInfo.ColorPages, printInfo.MonoPages, ref monoCost, ref colorCost, ref paperCost, jobType);
        }

        /// <summary>
        /// Pages times copies at the mono and colour page prices, and sheets (two pages a sheet
        /// when duplex "D") at the paper price; no price for that printer, paper size and job type
        /// costs nothing.
        /// </summary>
        public static decimal GetTotalScanMonoColorPaperCost(string printerIp, string paperSize, int copies, string duplex, int colorPages, int monoPages, ref decimal monoCost, ref decimal colorCost, ref decimal paperCost, string jobType)
        {
            const string priceQuery = "SELECT c.{0} FROM Costs c JOIN Printers p ON p.PrinterID = c.PrinterID WHERE p.PrinterIP = ? AND c.PaperSize = ? AND c.JobType = ?";
            int pages = colorPages + monoPages;
            int sheets = duplex == "D" ? (pages + 1) / 2 : pages;
            monoCost = monoPages * copies * Convert.ToDecimal(DbHelper.Scalar(string.Format(priceQuery, "MonoPrice"), printerIp, paperSize, jobType));
            colorCost = colorPages * copies * Convert.ToDecimal(DbHelper.Scalar(string.Format(priceQuery, "ColorPrice"), printerIp, paperSize, jobType));
            paperCost = sheets * copies * Convert.ToDecimal(DbHelper.Scalar(string.Format(priceQuery, "PaperPrice"), printerIp, paperSize, jobType));
            return monoCost + colorCost + paperCost;
        }
    }
}
