using System.IO;
using System.Web.Configuration;

namespace Helper
{
    /// <summary>
    /// Reads the site's settings from the appSettings of Web.config.
    /// </summary>
    public static class ConfigFileInfo
    {
        public static string GetAppSettingString(string key)
        {
            return WebConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// A setting that names a file or folder: "~/" is the site's folder (the program's folder
        /// outside the host).
        /// </summary>
        public static string GetAppSettingPath(string key)
        {
            string path = GetAppSettingString(key);
            if (path == null || !path.StartsWith("~/"))
            {
                return path;
            }
            return Path.Combine(PrintControl.Common.Utility.GetInstallPath(), path.Substring(2));
        }

        /// <summary>
        /// The version of this PU application, shown on the pages and appended to their links.
        /// </summary>
        public static string GetPUVersion()
        {
            return GetAppSettingString("PUVersion");
        }

        /// <summary>
        /// "1" when the MFP's own login screen is used for a user's screen settings.
        /// </summary>
        public static bool UseLoginScreen()
        {
            return GetAppSettingString("UseLoginScreen") == "1";
        }
    }
}
