using System.Linq;
using PrintControl.Business;
using PrintControl.Entity;

namespace Helper
{
    /// <summary>
    /// The sessions the MFPs hold with this application: each MFP (serial number) has one, named by
    /// its device id (a UUID); and what is shown on an MFP's panel through it.
    /// </summary>
    public static class DeviceSession
    {
        /// <summary>
        /// The serial number of the registered MFP whose session has this device id; null if none.
        /// </summary>
        public static string GetSerialnumberByUuid(string uuid)
        {
            foreach (PrintersEntity printer in PrintersBLL.GetPrinters().Where(p => !string.IsNullOrEmpty(p.MFPSN)))
            {
                DeviceSessionEntity session = DeviceSessionBLL.GetDeviceSessionBySerialNumber(printer.MFPSN);
                if (session != null && session.DeviceId == uuid)
                {
                    return printer.MFPSN;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the page at url on the panel of the MFP.
        /// </summary>
        public static void ShowScreen(string sn, string deviceId, string url)
        {
            new Osa.Util.MFPCoreWSEx(sn, deviceId).ShowScreen(url);
        }
    }
}
