using System;
using System.Web.Security;
using PrintControl.Common;


public class LoginManager
{
    /// <summary>
    /// Copies the main and sub mode of the login screen type into the web service screen info.
    /// </summary>
    public Osa.MfpWebService.SCREEN_INFO_TYPE GetScreenInfoType(string accid, string devid, LoginScreenType p_tyLoginSc)
    {
        Osa.MfpWebService.SCREEN_INFO_TYPE strScreenInfoType = new Osa.MfpWebService.SCREEN_INFO_TYPE();
        strScreenInfoType.mainmode = p_tyLoginSc.MainMode;
        // A sub mode of "DEFAULT" is sent as an empty string; other values pass through unchanged.
        strScreenInfoType.submode = p_tyLoginSc.SubMode.Equals("DEFAULT") ? string.Empty : p_tyLoginSc.SubMode;
        if (!Helper.ConfigFileInfo.UseLoginScreen() || string.IsNullOrEmpty(accid) || !p_tyLoginSc.FixedScreen)
        {
        	return strScreenInfoType;
        }
        return strScreenInfoType;
    }
}
