// Stand-in for the MFP's web-service client (the device is not rebuilt here). It calls no
// address: each call is appended as one line to the device log named by the appSetting
// "DeviceLog"; the device's own data is the file named by "DeviceData". Further calls live in
// partial files beside this one.
using System;
using System.IO;
using System.Xml.Linq;
using Osa.MfpWebService;

namespace Osa.Util
{
    public partial class MFPCoreWSEx
    {
        public readonly string SerialNumber;
        public readonly string DeviceId;

        public MFPCoreWSEx(string serialNumber, string deviceId)
        {
            SerialNumber = serialNumber;
            DeviceId = deviceId;
        }

        public void ShowScreen(E_MFP_SHOWSCREEN_TYPE screen)
        {
            Log("ShowScreen", screen.ToString());
        }

        public void ShowScreen(string url)
        {
            Log("ShowScreen", url);
        }

        /// <summary>
        /// The device's own data (base ACL and limits, scan-job template).
        /// </summary>
        protected static XElement DeviceData()
        {
            return XElement.Load(Helper.ConfigFileInfo.GetAppSettingPath("DeviceData"));
        }

        /// <summary>
        /// Appends "time sn deviceId call detail" to the device log.
        /// </summary>
        protected void Log(string call, string detail)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3} {4}{5}",
                DateTime.Now, SerialNumber, DeviceId, call, detail, Environment.NewLine);
            lock (typeof(MFPCoreWSEx))
            {
                File.AppendAllText(Helper.ConfigFileInfo.GetAppSettingPath("DeviceLog"), line);
            }
        }
    }
}
