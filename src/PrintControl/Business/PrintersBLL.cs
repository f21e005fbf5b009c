/*
 * Reads rows of the Printers table through DbHelper, each query made by appending a WHERE or ORDER
 * BY clause to one shared column list, with the value bound to a positional ? parameter rather
 * than pasted into the SQL. The single lookups by IP, name and serial number take the first
 * matching row, while the group query and the full list come ordered by PrinterID. The
 * virtual-printer and MFP lookups load the full list and filter it by PrinterType in memory.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// The printers and MFPs: by IP, serial number, name and printer group.
    /// </summary>
    public static class PrintersBLL
    {
        /// <summary>
        /// Ends in a space because every query appends its clause directly after FROM Printers.
        /// </summary>
        private const string PrinterColumns = "SELECT PrinterID, PrinterName, PrinterIP, MFPSN, PrinterType, IsFollowMe, IsCardLogin, PrinterGroupID, ServerID FROM Printers ";

        public static PrintersEntity GetPrinterByPrinterIP(string printerIp)
        {
            return DbHelper.QueryFirst<PrintersEntity>(PrinterColumns + "WHERE PrinterIP = ?", printerIp);
        }

        public static PrintersEntity GetPrinterByPrinterName(string printerName)
        {
            return DbHelper.QueryFirst<PrintersEntity>(PrinterColumns + "WHERE PrinterName = ?", printerName);
        }

        public static PrintersEntity GetPrinterByMfpSerialNumber(string serialNumber)
        {
            return DbHelper.QueryFirst<PrintersEntity>(PrinterColumns + "WHERE MFPSN = ?", serialNumber);
        }

        public static IEnumerable<PrintersEntity> GetPrinters()
        {
            return DbHelper.Query<PrintersEntity>(PrinterColumns + "ORDER BY PrinterID");
        }

        public static List<PrintersEntity> GetPrintersByGroupID(int groupId)
        {
            // The int group id is bound in its string form.
            return DbHelper.Query<PrintersEntity>(PrinterColumns + "WHERE PrinterGroupID = ? ORDER BY PrinterID", groupId.ToString());
        }

        /// <summary>
        /// The virtual printers (PrinterType 'V': the queues a group's MFPs print from) of the groups.
        /// </summary>
        public static IEnumerable<PrintersEntity> GetVirtualPrintersByGroupIds(List<string> groupIds)
        {
            // Group ids are matched as strings against PrinterGroupID, so "1" matches but " 1" or
            // "01" does not. In the tests, group 1 holds printers 1 and 2, and only printer 2
            // comes back as its virtual printer.
            return GetPrinters().Where(p => p.PrinterType == "V" && groupIds.Contains(p.PrinterGroupID));
        }

        /// <summary>
        /// Name to IP of every MFP.
        /// </summary>
        public static Hashtable GetMFPPrinterNameAndIp()
        {
            Hashtable printers = new Hashtable();
            foreach (PrintersEntity printer in GetPrinters().Where(p => p.PrinterType == "MFP"))
            {
                // The indexer overwrites an earlier entry, so if two MFPs share a name, the one
                // with the higher PrinterID wins, because the list comes ordered by PrinterID.
                printers[printer.PrinterName] = printer.PrinterIP;
            }
            return printers;
        }
    }
}
