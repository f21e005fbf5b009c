using System;
using Helper;

/// <summary>
/// Scan/Default.aspx, where the MFP enters the scan application (the job page's copy button has
/// it shown): starts the panel's scan session and goes on to Main.aspx. The MFP passes its
/// UISessionId and, as on the site's root page, its DeviceId ("x,y" gives the UUID "y"; a UUID of
/// more than 10 characters is looked up for the serial number, a shorter one is the serial number).
/// </summary>
public class Scan_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sessionId = Util.GetSessionID(Request.Params["UISessionId"]);
        string[] deviceIds = Request.Params["DeviceId"].Split(',');
        string uuid = deviceIds[deviceIds.Length - 1];
        string serialNumber = uuid.Length > 10 ? DeviceSession.GetSerialnumberByUuid(uuid) : uuid;

        // A black-and-white panel gets the mono stylesheet.
        string cssFile = new MFPModel(Request).ColorMode == E_EA_COLOR_TYPE.BWCOLOR ? "mono" : "color";
        ScanUISession.Start(sessionId, serialNumber, uuid, cssFile);
        LogHelper.WriteInfoLog("Scan session started: " + sessionId + ", MFP " + serialNumber);
        Response.Redirect("Main.aspx?UISessionId=" + Server.UrlEncode(sessionId));
    }
}
