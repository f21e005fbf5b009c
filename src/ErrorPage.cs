using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class ErrorPage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Literal litErrorInfo;
    protected ImageButton butRefresh;
    protected HtmlForm form1;

    public string PUVersion = Helper.ConfigFileInfo.GetPUVersion();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Request.Params also searches form, cookie and server values; a missing "msg" becomes
        // empty, so one empty paragraph is rendered.
        string msg = Request.Params["msg"] ?? "";
        string[] arrayMsges = msg.Split('|');
        string strMsg = "";
        for (int i = 0; i < arrayMsges.Length; i++)
        {
            // Each pipe-separated part is HTML-encoded into its own paragraph, so "a|b" renders
            // two paragraphs.
            strMsg += string.Format("<p>{0}</p>", HttpUtility.HtmlEncode(arrayMsges[i]));
        }
        litErrorInfo.Text = strMsg;
    }

    protected void butRefresh_Click(object sender, EventArgs e)
    {
        // DeviceId is URL-encoded before being passed on, and passing true ends the current
        // response.
        Response.Redirect("Default.aspx?DeviceId=" + HttpUtility.UrlEncode(Request.Params["DeviceId"]),true);
    }
}
