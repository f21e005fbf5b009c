/*
 * Builds the MFP screen-info object for a login screen from its main and sub mode and returns it.
 */
using System;
using System.Web.Security;
using PrintControl.Common;


public class LoginManager
{
    public Osa.MfpWebService.SCREEN_INFO_TYPE GetScreenInfoType(string accid, string devid, LoginScreenType loginScreen)
    {
        Osa.MfpWebService.SCREEN_INFO_TYPE screenInfo = new Osa.MfpWebService.SCREEN_INFO_TYPE();
        screenInfo.mainmode = loginScreen.MainMode;
        // A sub mode of exactly "DEFAULT" is sent as an empty string; any other value, such as
        // "COPY", passes through.
        screenInfo.submode = loginScreen.SubMode.Equals("DEFAULT") ? string.Empty : loginScreen.SubMode;
        if (!Helper.ConfigFileInfo.UseLoginScreen() || string.IsNullOrEmpty(accid) || !loginScreen.FixedScreen)
        {
        	return screenInfo;
        }
        return screenInfo;
    }
}
