using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Osa.MfpWebService;
using Osa.Util;
using PrintControl.Common;

/// <summary>
/// Base of the MFP's job-list pages: the MFP's item in the application state, the logged-in
/// user's held jobs, the list's paging labels, and the hand-over of the MFP to the user or its
/// log-out.
/// </summary>
public class MFPListMainPage : System.Web.UI.Page
{
    /// <summary>
    /// The item of the MFP with this serial number (see BasePage); null when there is none.
    /// </summary>
    public Helper.MfpUiApplicationItem GetMfpUiApplicationItem(string sn)
    {
        return Application[BasePage.MfpUiApplicationKey + sn] as Helper.MfpUiApplicationItem;
    }

    public void RemoveMfpUiApplicationItem(string sn)
    {
        Application.Lock();
        Application.Remove(BasePage.MfpUiApplicationKey + sn);
        Application.UnLock();
    }

    /// <summary>
    /// The user's held jobs at the MFP that sent the request, one row a job, all columns strings.
    /// </summary>
    public DataTable GetUserJobList(string userMfpLoginId)
    {
        DataTable table = new DataTable();
        foreach (string column in new[] { "QueueId", "UserId", "PrintTime", "FileName", "Pages", "Sets", "EcoPrint", "Duplex", "Save" })
        {
            table.Columns.Add(column, typeof(string));
        }
        FileList fileList = SharpWebUtility.GetUserFollowMeJobListByUser(userMfpLoginId, Request.Params["REMOTE_ADDR"]);
        if (fileList == null || fileList.JobInfos == null)
        {
            return table;
        }
        foreach (JobInfo job in fileList.JobInfos)
        {
            table.Rows.Add(job.QueueId, job.UserId, job.PrintTime, job.FileName, job.Pages, job.Sets, job.EcoPrint, job.Duplex, job.Save);
        }
        return table;
    }

    /// <summary>
    /// Binds the grid to its data source, keyed by the given comma-separated field names, on the
    /// page it shows, and fills in its page number and page count.
    /// </summary>
    public void SetListMainPage(GridView gridView, Label currentPage, Label totalPage, string fieldNames)
    {
        gridView.DataKeyNames = fieldNames.Split(',');
        gridView.DataBind();
        currentPage.Text = (gridView.PageIndex + 1).ToString();
        totalPage.Text = gridView.PageCount.ToString();
    }

    /// <summary>
    /// Shows the message in an alert box when the page loads.
    /// </summary>
    public void ErrorAlert(string message)
    {
        ClientScript.RegisterStartupScript(GetType(), "ErrorAlert", "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');", true);
    }

    /// <summary>
    /// Hands the MFP over to the logged-in user for its own functions: the user's ACL and limits
    /// (as at log-in) are set on the MFP, which then shows its home screen.
    /// </summary>
    public void MFPEntry(string sn, string deviceId, string loginId, string ip)
    {
        LogHelper.WriteInfoLog("MFPEntry sn:" + sn + ",loginId:" + loginId);
        Helper.DeviceSession.SetUserContext(sn, deviceId, loginId, ip).ShowScreen(E_MFP_SHOWSCREEN_TYPE.Home);
    }

    /// <summary>
    /// As MFPEntry, but the MFP shows the page at url, in the MFP's UI session uiSessionId, with
    /// its device id as the MFP passes it to the site's entry pages.
    /// </summary>
    public void MFPEntry(string sn, string deviceId, string loginId, string ip, string url, string uiSessionId)
    {
        LogHelper.WriteInfoLog("MFPEntry sn:" + sn + ",loginId:" + loginId + ",url:" + url);
        Helper.DeviceSession.SetUserContext(sn, deviceId, loginId, ip).ShowScreen(url + "?UISessionId=" + uiSessionId
            + "&DeviceId=" + HttpUtility.UrlEncode(deviceId));
    }

    /// <summary>
    /// Logs the user out on the MFP, which then shows its home screen.
    /// </summary>
    public void MFPExit(string sn, string deviceId)
    {
        LogHelper.WriteInfoLog("MFPExit sn:" + sn);
        MFPCoreWSEx mfp = new MFPCoreWSEx(sn, deviceId);
        mfp.Logout();
        mfp.ShowScreen(E_MFP_SHOWSCREEN_TYPE.Home);
    }
}
