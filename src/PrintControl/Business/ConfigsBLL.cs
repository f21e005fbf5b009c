using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// The functions set for each user.
    /// </summary>
    public static class ConfigsBLL
    {
        /// <summary>
        /// The user's functions; a user with no row has the schema's defaults (no copy).
        /// </summary>
        public static ConfigFunctionEntity GetConfigFunctionByUserID(int userId)
        {
            return DbHelper.QueryFirst<ConfigFunctionEntity>("SELECT ColorCopy, MonoCopy FROM ConfigFunction WHERE UserID = ?", userId)
                ?? new ConfigFunctionEntity { ColorCopy = "N", MonoCopy = "N" };
        }
    }
}
