using System;
using System.Linq;

namespace PrintControl.Business
{
    /// <summary>
    /// The system's options (table Options: name, value).
    /// </summary>
    public static class OptionBLL
    {
        private static string Get(string name)
        {
            return Convert.ToString(DbHelper.Scalar("SELECT Value FROM Options WHERE Name = ?", name));
        }

        private static void Save(string name, string value)
        {
            DbHelper.Execute("INSERT OR REPLACE INTO Options (Name, Value) VALUES (?, ?)", name, value);
        }

        /// <summary>
        /// Whether jobs can be charged to projects.
        /// </summary>
        public static bool EnableProject()
        {
            return Get("EnableProject") == "Y";
        }

        public static string GetOpenLdapAddress()
        {
            return Get("OpenLdapAddress");
        }

        public static void SaveOpenLdapAddress(string address, bool changeCard)
        {
            Save("OpenLdapAddress", address);
            SaveChangeCardID(changeCard);
        }

        /// <summary>
        /// Whether the paper size is one of the option LargePaperSizes (comma-separated).
        /// </summary>
        public static bool IsLargePaper(string paperSize)
        {
            return Get("LargePaperSizes").Split(',').Any(s => string.Equals(s.Trim(), paperSize, StringComparison.OrdinalIgnoreCase));
        }

        public static void SaveChangeCardID(bool changeCard)
        {
            Save("ChangeCardID", changeCard ? "Y" : "N");
        }

        /// <summary>
        /// Whether card readers send card numbers in hexadecimal (see CardBLL.GetCard).
        /// </summary>
        public static bool NeedChangeCardID()
        {
            return Get("ChangeCardID") == "Y";
        }

        /// <summary>
        /// Whether the MFP login number is used as the user's login name.
        /// </summary>
        public static bool UserNameBaseOnMFP()
        {
            return Get("UserNameBaseOnMFP") == "Y";
        }

        public static void SaveUserNameBaseOnMFP(bool userNameBaseOnMFP)
        {
            Save("UserNameBaseOnMFP", userNameBaseOnMFP ? "Y" : "N");
        }
    }
}
