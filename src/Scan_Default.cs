using System;
using Helper;

/// <summary>
/// Scan/Default.aspx, where the MFP enters the scan application (the job page's copy button has
/// it shown): starts the panel's scan session and goes on to Main.aspx. The MFP passes its
/// UISessionId and, as on the site's root page, its DeviceId ("x,y" gives the UUID "y"; a UUID of
/// more than 10 characters is looked up for the serial number, a shorter one is the serial number).
/// Without a DeviceId the MFP goes to FatalError.aspx, an unregistered MFP to MfpIsNotRegistered.aspx.
/// </summary>
public class Scan_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sessionId = Util.GetSessionID(Request.Params["UISessionId"]);
        string deviceId = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(deviceId))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", Resources.Common.CanNotGetDeviceData));
            return;
        }
        string[] deviceIds = deviceId.Split(',');
        string uuid = deviceIds.Length > 1 ? deviceIds[1] : deviceId;
        string serialNumber = uuid.Length > 10 ? DeviceSession.GetSerialnumberByUuid(uuid) : uuid;
        string ipAddress = Request.Params["REMOTE_ADDR"];
        if (!UtilCommon.IsRegisteredMfp(serialNumber, ipAddress))
        {
            LogHelper.WriteInfoLog("Mfp Is Not Registered:" + serialNumber + ", IP:" + ipAddress);
            Response.Redirect("~/MfpIsNotRegistered.aspx?DeviceId=" + Server.UrlEncode(deviceId));
            return;
        }

        // A black-and-white panel gets the mono stylesheet.
        string cssFile = new MFPModel(Request).ColorMode == E_EA_COLOR_TYPE.BWCOLOR ? "mono" : "color";
        ScanUISession.Start(sessionId, serialNumber, uuid, cssFile);
        LogHelper.WriteInfoLog("Scan session started: " + sessionId + ", MFP " + serialNumber);
        Response.Redirect("Main.aspx?UISessionId=" + Server.UrlEncode(sessionId));
    }
}
