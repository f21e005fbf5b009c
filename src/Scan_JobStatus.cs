/*
 * Shows the state of a scan job on the device panel and lets the user cancel it or go back. OnInit
 * finds the UI session named by the UISessionId parameter, loading the session store first if it
 * is empty, wraps it in a JobSettableProp and links the session's stylesheet. Page_Load turns the
 * status parameter into a message in detail and sets the Cancel button and status image to match,
 * keeping status and the job id in hidden fields across postbacks. The Cancel click then cancels
 * the job's worker thread while the job is running, or redirects to Main.aspx in every other
 * state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Helper;

public partial class Scan_JobStatus : System.Web.UI.Page
{
    protected JobSettableProp prop;
    protected string timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected string PUVersion = ConfigFileInfo.GetPUVersion();
    protected string detail = string.Empty;
    protected string status = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Click handlers run after Page_Load, so on a postback the status restored here from the
        // hidden field is what id_status_cancel_Click sees.
        if (IsPostBack)
        {
            status = hidStatus.Value;
        }

        else
        {
            // The first request copies status and the job id (sent as msg) into hidden fields, so
            // postbacks from the Cancel button still carry them.
            status = Request.Params["status"];
            hidStatus.Value = Request.Params["status"];
            hidJid.Value = Request.Params["msg"];
        }

        // A missing or unknown status matches no case, which leaves detail empty and the controls
        // as the markup sets them.
        switch (Request.Params["status"])
        {
            case "JOB_READY":
                detail = string.Format("<p>{0}</p>", Resources.ScanStrings.STATUS_READY);
                enableCancelButton(false);
                break;

            case "JOB_STARTED":
                detail = string.Format("<p>{0}</p>", Resources.ScanStrings.STATUS_STARTED);
                enableCancelButton(true);
                enableImageJOBStatus(true);
                break;

            case "JOB_FINISHED":
                detail = string.Format("<p>{0}</p>", Resources.ScanStrings.STATUS_FINISHED);
                enableCancelButton(true);
                enableImageJOBStatus(false);
                // Only the finished state adds a refresh to main.aspx after 5 seconds; OnInit
                // cleared this literal, so the other states stay on this page.
                metaHttpEquiv.Text = "<meta http-equiv='refresh' content='5;URL=./main.aspx'/>";
                break;

            case "JOB_CANCELED":
                detail = string.Format("<p>{0}</p>", Resources.ScanStrings.STATUS_CANCELED);
                enableCancelButton(true);
                enableImageJOBStatus(false);
                break;

            case "JOB_ERROR":
                detail = string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_OCCURRED) + string.Format("<p>{0}</p>", Resources.ScanStrings.ERR_RETRY);
                enableCancelButton(true);
                enableImageJOBStatus(false);
                break;
        }
    }

    /// <summary>
    /// ASP.NET calls OnInit before Page_Load, so the session, prop and stylesheet are set up before
    /// the status is shown.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        if(prop==null)
        {
            string sid=Helper.Util.GetSessionID(Request.Params["UISessionId"]);

            // The session store is loaded only when it holds no sessions, so the first request to
            // find it empty fills it.
            if (Helper.ScanUISession.GetSessionCount() < 1)
            {
                Helper.ScanUISession.Load();
            }

            Helper.ScanUISession session = Helper.ScanUISession.Get(sid);
            if (session == null)
            {
                return;
            }

            prop = new JobSettableProp(session);

            activeStyleSheet.Text = string.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", session.css_file);
            metaHttpEquiv.Text = string.Empty;
        }
        base.OnInit(e);
    }

    protected void id_status_cancel_Click(object sender, EventArgs e)
    {
        switch (status)
        {
            case "JOB_STARTED":
                // hidJid holds the msg parameter of the first request, which is used here as the
                // worker's job id.
                Helper.JobWorkerThread jwt = Helper.JobWorkerThread.Get(hidJid.Value);
                jwt.Cancel();
                break;

            // Every state except a running job, including an empty status, sends the user back to
            // Main.aspx.
            case "JOB_FINISHED": /// pass through
            case "JOB_CANCELED": /// pass through
            case "JOB_ERROR":
            default:
                Response.Redirect("Main.aspx");
                break;
        }
    }

    private void enableCancelButton(bool fEnable)
    {
        // Only direct children of status_form are searched, so a button nested inside another
        // control is not found and keeps its state.
        foreach (Control cont in status_form.Controls)
        {
            if (cont.ID == "id_status_cancel")
            {
                System.Web.UI.WebControls.Button button = (System.Web.UI.WebControls.Button)cont;
                button.Enabled = fEnable;
            }
        }
    }

    private void enableImageJOBStatus(bool fEnable)
    {
        foreach (Control cont in status_form.Controls)
        {
            // As with the button, the image is shown or hidden only when it sits directly in
            // status_form.
            if (cont.ID == id_imgJobStatus.ID)
            {
                id_imgJobStatus.Visible = fEnable;
            }
        }
    }
}
