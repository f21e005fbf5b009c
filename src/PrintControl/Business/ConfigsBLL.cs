using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// The functions set for each user.
    /// </summary>
    public static class ConfigsBLL
    {
        public static ConfigFunctionEntity GetConfigFunctionByUserID(int userId)
        {
            return DbHelper.QueryFirst<ConfigFunctionEntity>("SELECT ColorCopy, MonoCopy FROM ConfigFunction WHERE UserID = ?", userId);
        }
    }
}
