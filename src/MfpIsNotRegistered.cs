/*
 * Shows an unregistered-device page that turns the request's DeviceId into a serial number and
 * displays it with the client IP; the refresh button sends the same DeviceId back to Default.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Helper;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Data.OleDb;

public partial class MfpIsNotRegistered : System.Web.UI.Page
{
    public string PUVersion = Helper.ConfigFileInfo.GetPUVersion();
    protected void Page_Load(object sender, EventArgs e)
    {
        string uuid = "";
        string SN = "";
        string DeviceId = Request.Params["DeviceId"];
        if (DeviceId != null)
        {
            string[] parts = DeviceId.Split(new char[] { ',' });
            // For "a,b" the uuid is "b"; with no comma the whole value is used.
            uuid = (parts.Length > 1) ? parts[1] : DeviceId;
        }
        // Values over 10 characters are looked up as a uuid; shorter ones are shown directly as
        // the serial number.
        if (uuid.Length > 10)
        {
            SN = Helper.DeviceSession.GetSerialnumberByUuid(uuid);
        }
        else
        {
            SN = uuid;
        }
        string PublicIP = Request.Params["REMOTE_ADDR"];
        if (string.IsNullOrEmpty(PublicIP))
        {
            PublicIP = "";
        }        
        // Both values come from the request, so they are HTML-encoded before display.
        this.litDeviceInfo.Text = HttpUtility.HtmlEncode(string.Format("SN:{0},IP:{1}", SN, PublicIP));
    }
    protected void butRefresh_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx?DeviceId=" + HttpUtility.UrlEncode(Request.Params["DeviceId"]), true);
    }
}
