using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Helper;



public class Scan_JobError : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    protected System.Web.UI.WebControls.Literal activeStyleSheet;
    protected System.Web.UI.WebControls.Literal litPUVersion;
    protected System.Web.UI.WebControls.HiddenField hidRecordTime;
    protected Helper.JobSettableProp prop;
    protected System.Web.UI.WebControls.Label id_Label_Title;
    protected System.Web.UI.WebControls.Button id_err_OK;
    protected System.Web.UI.WebControls.Panel plControls;
    protected System.Web.UI.HtmlControls.HtmlForm err_form;
    

    protected string timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected string PUVersion = ConfigFileInfo.GetPUVersion();

    protected string str_status_msg = string.Empty;

    /// <summary>
    /// Writes the version into the page, then turns the "msg" request value into two HTML
    /// paragraphs in str_status_msg: the error text first, then what to do next.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        litPUVersion.Text = PUVersion;

        // Request.Params looks in the query string, form, cookies and server variables, so "msg"
        // can come from any of them.
        string msg = Request.Params["msg"];

        switch (msg)
        {

            case "OriginalNotDetected":
                str_status_msg = string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_ORIGINAL_NOT_DETECTED)
                    + string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_RETRY);
                break;

            case "InvalidArgsContext":
                str_status_msg = string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_INVALID_ARGS)
                    + string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_RETRY);
                break;
            // Both codes give the same access-denied text followed by the contact-administrator
            // text.
            case "AccessDenied":
            case "CannotAuthorize":
                str_status_msg = string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_ACCESS_DENIED)
                    + string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_ADMIN_CONTACT);
                break;
            case "JobQueueFull":
                str_status_msg = string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_SCAN)
                    + string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_REBOOT);
                break;
            // A missing (null) or unknown msg lands here and gets the general error text plus the
            // retry advice.
            default:
                str_status_msg = string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_OCCURRED)
                    + string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_RETRY);
                break;

        }
        
    }

    protected override void OnInit(EventArgs e)
    {
        // OnInit is where prop and the stylesheet link are set up from the scan UI session named
        // by the UISessionId request value.
        if (prop == null)
        {
            string sessionID = Util.GetSessionID(Request.Params["UISessionId"]);

            // If no sessions are loaded yet, they are loaded first so the lookup below has
            // something to search.
            if (ScanUISession.GetSessionCount() < 1)
                ScanUISession.Load();

            ScanUISession sess = ScanUISession.Get(sessionID);

            // When the session is not found, the method returns here, so prop stays null and no
            // stylesheet link is written.
            if (sess == null)
                return;

            this.prop = new JobSettableProp(sess);

            // The session's css_file value becomes the file name, for example "blue" gives
            // "../Css_mfp/blue.css".
            this.activeStyleSheet.Text = string.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", sess.css_file);
        }

        base.OnInit(e);
    }

    /// <summary>
    /// The OK button sends the browser back to Main.aspx.
    /// </summary>
    protected void id_err_OK_Click(object sender, EventArgs e)
    {
        Response.Redirect("Main.aspx");
    }
}
