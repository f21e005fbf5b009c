using System.Linq;
using System.Web;
using Osa.Util;
using PrintControl.Business;
using PrintControl.Common;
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
        /// Shows the page at url on the panel of the MFP, with the MFP's device id in its query
        /// string, as the pages read it.
        /// </summary>
        public static void ShowScreen(string sn, string deviceId, string url)
        {
            new MFPCoreWSEx(sn, deviceId).ShowScreen(url + (url.Contains("?") ? "&" : "?") + "DeviceId=" + HttpUtility.UrlEncode(deviceId));
        }

        /// <summary>
        /// Sets the user's context on the MFP: the device's base ACL and limits cut down to the
        /// user's restrictions, and the user's first screen. Returns the MFP's client.
        /// </summary>
        public static MFPCoreWSEx SetUserContext(string sn, string deviceId, string loginId, string ip)
        {
            MFPCoreWSEx mfp = new MFPCoreWSEx(sn, deviceId);
            UserManager userManager = new UserManager();
            Restrictions restrictions = SharpWebUtility.GetUserRestrictionsByMfpLoginId(loginId, ip);
            mfp.SetUserContext(userManager.GetUserACL(loginId, mfp.GetBaseACL(), restrictions),
                userManager.GetUserLimits(mfp.GetBaseLimits(), restrictions),
                new LoginManager().GetScreenInfoType(loginId, deviceId, userManager.GetLoginScreen(loginId)));
            return mfp;
        }
    }
}
