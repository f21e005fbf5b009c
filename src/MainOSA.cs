using System.Web;
using System.Web.UI;
using PrintControl.Business;
using PrintControl.Entity;

/// <summary>
/// Base of the MFP's log-in pages: logs a user in on the MFP that sent the request (found by its
/// address) with an IC card or a name and password.
/// </summary>
public class MainOSA : Page
{
    /// <summary>
    /// Why the last log-in failed, for the page to show; empty when it did not.
    /// </summary>
    public string div_error;

    /// <summary>
    /// Log-in with an IC card. An unknown card goes to the registration page of the page's kind
    /// (OSA 4 browser or MFP), which binds it to an account.
    /// </summary>
    protected void iccard_Login(string cardId, E_EA_OSA_TYPE osaType)
    {
        string ipAddress = Request.Params["REMOTE_ADDR"];
        if (string.IsNullOrEmpty(cardId))
        {
            div_error = Resources.Common.CardNoIsEmpty;
            return;
        }
        if (!SharpWebUtility.MFPIsCanLogin(ipAddress))
        {
            div_error = Resources.Common.MfpCanNotLoginByCard;
            return;
        }
        string userName;
        string loginCode = SharpWebUtility.LoginOnPU_USB(cardId, ipAddress, out userName);
        if (loginCode == "1")
        {
            string page = osaType == E_EA_OSA_TYPE.WEB21 ? "RegisterICCardForOsaMain4.aspx" : "RegisterICCardForOsaMain.aspx";
            LogHelper.WriteInfoLog("iccard_Login, unknown card, Redirect Page:" + page);
            Response.Redirect(page + "?id=" + HttpUtility.UrlEncode(SharpWebUtility.GetParsedCardId(cardId)), false);
            return;
        }
        LoginMfp(loginCode, userName, ipAddress);
    }

    /// <summary>
    /// Log-in with a name and password.
    /// </summary>
    protected void direct_Login(string login, string pwd, E_EA_OSA_TYPE osaType)
    {
        string ipAddress = Request.Params["REMOTE_ADDR"];
        LoginMfp(SharpWebUtility.LoginOnPu(login, pwd, ipAddress), login, ipAddress);
    }

    /// <summary>
    /// After a good log-in ("0"): records the user on the MFP's item, sets the user's ACL, limits
    /// and first screen on the MFP, and goes to the job list. Otherwise div_error tells why.
    /// </summary>
    private void LoginMfp(string loginCode, string userName, string ipAddress)
    {
        LogHelper.WriteInfoLog("MainOSA.LoginMfp, UserName:" + userName + ", IP:" + ipAddress + ", LoginCode:" + loginCode);
        switch (loginCode)
        {
            case "0":
                break;
            case "1":
                div_error = Resources.Common.LoginFail_UserDoNotExist;
                return;
            case "2":
                div_error = Resources.Common.LoginFail_PasswordError;
                return;
            case "3":
                div_error = Resources.Common.LoginFail_NoACL;
                return;
            default:
                div_error = Resources.Common.LoginFail_IdOrPwdError;
                return;
        }
        PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
        Helper.MfpUiApplicationItem item = (Helper.MfpUiApplicationItem)Application[BasePage.MfpUiApplicationKey + printer.MFPSN];
        string mfpLoginId = SharpWebUtility.GetUserMfpLoginIdByName(userName);
        item.UserMfpLoginId = mfpLoginId;
        item.UserName = userName;
        item.MfpIpAddress = ipAddress;

        Helper.DeviceSession.SetUserContext(item.MfpSerialNumber, item.MfpDeviceId, mfpLoginId, ipAddress);

        Response.Redirect("JobLists.aspx?DeviceId=" + HttpUtility.UrlEncode(item.MfpDeviceId)
            + "&UISessionId=" + HttpUtility.UrlEncode(item.OsaInfo.GetUISessionID()), false);
    }
}
