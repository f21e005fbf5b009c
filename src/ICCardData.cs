using System;

using PrintControl.Common;
using PrintControl.Entity;
using PrintControl.Business;
using PrintControl.BO;

public class ICCardData
{
    /// <summary>
    /// Get user information from user information database table 
    /// using IC card ID as search key.
    /// </summary>
    /// <param name="icCardID">IC card ID</param>
    /// <returns>User information that found out. If not found, return string.Empty</returns>
    public static string GetUserInfo(string icCardID)
    {
        // Any exception from the lookup is logged and yields this empty string instead of
        // propagating.
        string result = string.Empty;

        try
        {
            return SharpWebUtility.GetUserNameByCardId(icCardID);
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("ICCardData.GetUserInfo", ex);
        }

        return result;

    }


}
