using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

public class FatalError : Page, IRequiresSessionState
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    #region Page Event Handlers
    protected void Page_Load(object sender, EventArgs ev)
    {
        // Every exception from the steps below is caught and ignored, so the page then renders
        // normally.
        try
        {
            // Device handling runs only when an id_ok parameter is present, whatever its value.
            if (Request.Params["id_ok"] != null)
            {
                string strDeviceId = Request.Params["DeviceId"];
                if (string.IsNullOrEmpty(strDeviceId))
                {
                    Response.Redirect(string.Format("FatalError.aspx?msg={0}", Resources.Common.CanNotGetDeviceData));
                    return;
                }
                string[] arrDevice = strDeviceId.Split(',');
                // For "A,B" the second part B is used; a value with no comma is used whole.
                string strUuid = (1 < arrDevice.Length) ? arrDevice[1] : strDeviceId;
                // An identifier longer than ten characters is replaced by the serial number looked
                // up for it before the screen is shown.
                if (10 < strUuid.Length)
                {
                    strUuid = Helper.DeviceSession.GetSerialnumberByUuid(strUuid);
                }
                Helper.DeviceSession.ShowScreen(strUuid, strDeviceId, "Default.aspx");
            }
        }
        catch { }
    }
    /// <summary>
    /// Posting back through this handler only reruns Page_Load.
    /// </summary>
    protected void Retry(object sender, EventArgs e)
    {
        // do nothing.
    }
    #endregion
}
