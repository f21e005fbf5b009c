/*
 * Serves the MFP screen that lists the logged-in user's queued print jobs as checkboxes and prints
 * or deletes the ticked ones. Every request resolves the MFP serial from the DeviceId parameter
 * and then looks up the per-MFP session item, which supplies the user's MFP login id. A missing
 * DeviceId or session item sends the browser to FatalError.aspx. A post with status=validate first
 * runs the chosen action on the ticked queue ids, which are filtered against the user's own job
 * list before they reach SharpWebUtility. Print and delete then fall through to re-render the
 * page, while entry and logout end the request. Rendering fills the four public strings that the
 * markup outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Security.Cryptography;
using PrintControl.Common;
using Helper;

public partial class MFPScreen_UserPrintDetailsFor2 : MFPListMainPage
{
    /// <summary>
    /// These hold the markup for the checkbox list, the select-all row and the two header lines.
    /// Each stays empty if Page_Load fails before assigning it.
    /// </summary>
    public string content = string.Empty;
    public string buttons = string.Empty;
    public string welcomeText = string.Empty;
    public string limitsText = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if ("validate" == Request.Params["status"])
            {
                // GenerateHtml names the checkboxes input0, input1 and so on, and only ticked
                // boxes are posted. Every index from 0 up to the request's parameter count is
                // therefore tried, so gaps left by unticked boxes are skipped.
                List<string> checkedQueueIds = new List<string>();    // 選択してる使用履歴リスト
                for (int i = 0; i < Request.Params.Count; i++)
                    if (Request.Params["input" + i] != null)
                    {
                        checkedQueueIds.Add(Request.Params["input" + i]);
                    }

                //印刷を起動する
                if (Request.Params["id_print"] != null)
                {
                    // After printing or deleting, the code falls through to rebuild the header and
                    // list for the same request.
                    PrintSelected(checkedQueueIds);
                }
                //削除を起動する
                else if (Request.Params["id_delete"] != null)
                {
                    DeleteSelected(checkedQueueIds);
                }
                //MFP認証画面遷移
                else if (Request.Params["id_use_mfp"] != null)
                {
                    MFPEntry();
                    return;
                }
                //sharp log out
                else if (Request.Params["id_logout"] != null)
                {
                    MFPExit();
                    return;
                }
            }

            // InitialLabel writes straight into the welcomeText and limitsText fields through its
            // out parameters.
            InitialLabel(out welcomeText, out limitsText);

            // The select-all checkbox posts selectall=1 only while it is ticked. An unticked box
            // sends nothing, which lands in the else branch and renders every job unticked.
            if (null != Request.Params["selectall"])
            {
                content = GenerateHtml(Request.Params["selectall"].Trim() == "1");
                buttons = GenerateACLButtons(Request.Params["selectall"].Trim() == "1", limitsText);
            }
            else
            {
                content = GenerateHtml(false);
                buttons = GenerateACLButtons(false, limitsText);
            }
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("UserPrintDetailsFor2 Page_Load", ex);
        }
    }

    /// <summary>
    /// 印刷依頼
    /// </summary>
    /// <param name="list"></param>
    private void PrintSelected(List<string> list)
    {
        try
        {
            string xml = SelectedItem(list);
            // REMOTE_ADDR is the address of the client that posted this form.
            SharpWebUtility.SendJobList(xml, Request.Params["REMOTE_ADDR"]);
        }
        catch (Exception er)
        {
            // The error is shown to the user and logged, and Page_Load still goes on to re-render
            // the list.
            ErrorAlert(Resources.Common.PrintError);
            LogHelper.WriteErrorLog("MFPScreen_UserPrintDetailsFor2 PrintSelected", er);
        }
    }

    /// <summary>
    /// 削除依頼
    /// </summary>
    /// <param name="list"></param>
    private void DeleteSelected(List<string> list)
    {
        try
        {
            string userId = string.Empty;
            string delXml = SelectedDeleteItem(list, out userId);    // 選択してる使用履歴リスト
            // An empty string means none of the ticked ids belong to this user, so no delete
            // request is sent.
            if (string.IsNullOrEmpty(delXml))
                return;
            SharpWebUtility.DeleteJob(delXml, userId);
        }
        catch (Exception er)
        {
            ErrorAlert(Resources.Common.PrintError);
            LogHelper.WriteErrorLog("MFPScreen_UserPrintDetailsFor2 DeleteSelected", er);
        }
    }

    #region 印刷画面をログオフ
    /// <summary>
    /// MFP認証画面遷移
    /// </summary>
    private void MFPEntry()
    {
        string sn = GetCurrentMFPSn();
        MfpUiApplicationItem item = GetMfpUiApplicationItem(sn);
        // Response.Redirect ends the response here, so the MFPEntry overload below is reached only
        // when a session item exists.
        if (item == null)
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}&DeviceId={1}", GetGlobalResourceObject("Common", "CanNotGetUserData"), HttpUtility.UrlEncode(Request.Params["DeviceId"])));
        // Sn, DeviceId, UserMfpLoginId, IpAddress
        MFPEntry(item.MfpSerialNumber, item.MfpDeviceId, item.UserMfpLoginId, item.MfpIpAddress);
    }
    /// <summary>
    /// MFP　LOGOUT
    /// </summary>
    private void MFPExit()
    {
        string sn = GetCurrentMFPSn();
        MfpUiApplicationItem item = GetMfpUiApplicationItem(sn);
        if (item == null)
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}&DeviceId={1}", GetGlobalResourceObject("Common", "CanNotGetUserData"), HttpUtility.UrlEncode(Request.Params["DeviceId"])));
        // DeviceID
        string deviceId = item.MfpDeviceId;

        // The device id is read before the session item is removed, because the base MFPExit call
        // below still needs it.
        RemoveMfpUiApplicationItem(sn);

        MFPExit(sn, deviceId);
    }
    #endregion

    #region Functions
    /// <summary>
    /// 選択された内容の処理
    /// </summary>
    /// <returns></returns>
    protected string SelectedItem(List<string> list)
    {
        string sn = GetCurrentMFPSn();
        MfpUiApplicationItem curItem = GetMfpUiApplicationItem(sn);
        string mfpLoginId = curItem.UserMfpLoginId;

        PrintControl.Entity.UsersEntity loginUserEntity = PrintControl.Business.UsersBLL.GetUserByMfpLoginId(mfpLoginId);

        // Any posted id that is not one of this user's queued jobs is dropped, so only the user's
        // own jobs are sent, whatever ids were posted.
        list = FilterUserQueueIds(list, mfpLoginId);

        FileList fileList = new FileList();
        // Each JobInfo carries only the queue id and the user's numeric id, and its other fields
        // are fixed values. PrintTime is the current time in the "G" general format of the server
        // culture.
        fileList.Money = "U";
        List<JobInfo> jobInfoList = new List<JobInfo>();
        for (int i = 0; i < list.Count; i++)
        {
            JobInfo jobInfo = new JobInfo();
            jobInfo.QueueId = list[i];
            jobInfo.UserId = loginUserEntity.UserID.ToString();
            jobInfo.FileName = "";
            jobInfo.PrintTime = DateTime.Now.ToString("G");
            jobInfo.Pages = "0";
            jobInfo.Sets = "0";
            jobInfo.EcoPrint = "";
            jobInfo.Duplex = "0";
            jobInfo.Save = "0";
            jobInfoList.Add(jobInfo);
        }
        fileList.JobInfos = jobInfoList;

        // The FileList is serialized to XML, which PrintSelected passes to
        // SharpWebUtility.SendJobList.
        return Utility.GetSerializerXml<FileList>(fileList);
    }

    /// <summary>
    /// 選択された削除内容処理
    /// </summary>
    /// <returns></returns>
    protected string SelectedDeleteItem(List<string> list, out string userId)
    {
        string output = string.Empty;

        string sn = GetCurrentMFPSn();
        MfpUiApplicationItem curItem = GetMfpUiApplicationItem(sn);
        string mfpLoginId = curItem.UserMfpLoginId;

        PrintControl.Entity.UsersEntity loginUserEntity = PrintControl.Business.UsersBLL.GetUserByMfpLoginId(mfpLoginId);

        list = FilterUserQueueIds(list, mfpLoginId);

        // The ids are joined with semicolons, e.g. ["12", "15"] gives "12;15". An empty list
        // leaves output empty, which DeleteSelected treats as nothing to do.
        for (int i = 0; i < list.Count; i++)
        {
            if (string.IsNullOrEmpty(output))
                output = list[i];
            else
                output += ";" + list[i];
        }

        // userId is the UserID from the users table, not the MFP login id.
        userId = loginUserEntity.UserID.ToString();
        return output;
    }
    /// <summary>
    /// ログインユーザーのジョブに含まれるキューIDのみを返す
    /// </summary>
    private List<string> FilterUserQueueIds(List<string> list, string mfpLoginId)
    {
        // The allowed ids come from the same job list that GenerateHtml renders. The result keeps
        // the posted order and duplicates, e.g. posted ["9", "3"] against jobs 3 and 5 gives
        // ["3"].
        DataTable jobListTable = GetUserJobList(mfpLoginId);
        HashSet<string> queueIds = new HashSet<string>();
        foreach (DataRow dataRow in jobListTable.Rows)
        {
            queueIds.Add(Convert.ToString(dataRow["QueueId"]));
        }
        return list.Where(id => queueIds.Contains(id)).ToList();
    }
    /// <summary>
    /// MFP認証画面に遷移後、印刷画面で取得するMFPのSn
    /// </summary>
    /// <returns></returns>
    private string GetCurrentMFPSn()
    {
        string deviceId = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(deviceId))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
        }
        // DeviceId is either a bare serial or a comma-separated value whose second part is used,
        // e.g. "X,12345678" gives "12345678". A value longer than 10 characters is taken as a UUID
        // and mapped to a serial through DeviceSession.
        string mfpSn = deviceId.Split(',').Length <= 1 ? deviceId : deviceId.Split(',')[1];
        if (mfpSn.Length > 10)
        {
            mfpSn = DeviceSession.GetSerialnumberByUuid(mfpSn);
        }

        return mfpSn;
    }
    #endregion
    private string GenerateHtml(bool isSelectedAll)
    {
        string deviceId = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(deviceId))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
            return "";
        }
        // This uses the same DeviceId-to-serial rule as GetCurrentMFPSn.
        string mfpSn = deviceId.Split(',').Length <= 1 ? deviceId : deviceId.Split(',')[1];
        if (mfpSn.Length > 10)
        {
            mfpSn = DeviceSession.GetSerialnumberByUuid(mfpSn);
        }
        //check login
        MfpUiApplicationItem mfpSession = GetMfpUiApplicationItem(mfpSn);
        if (null == mfpSession)
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetUserData")));
            return "";
        }

        string userMfpLoginId = mfpSession.UserMfpLoginId;

        // There is one row per queued job, and every row needs QueueId, FileName and a PrintTime
        // column that holds a string.
        DataTable jobListTable = GetUserJobList(userMfpLoginId);

        int listNo = 0;
        StringBuilder sb = new StringBuilder();
        // The two branches differ only in the checked attribute.
        if (isSelectedAll)
        {
            #region 全選択する場合のHTML文字列生成

            foreach (DataRow dataRow in jobListTable.Rows)
            {
                // Numbering from 0 matches the "input" + i names that Page_Load reads back. The
                // value is the QueueId, and the title shows the print time and file name.
                sb.Append("<li><input id='input" + listNo + "' name='input" + listNo + "' checked='checked' type='checkbox' title='" + (string)dataRow["PrintTime"] + "      " + dataRow["FileName"] + "' value='" + dataRow["QueueId"] + "'/></li>");
                listNo++;
            }

            #endregion
        }
        else
        {
            #region 全選択しない場合のHTML文字列生成

            foreach (DataRow dataRow in jobListTable.Rows)
            {
                sb.Append("<li><input id='input" + listNo + "' name='input" + listNo + "' type='checkbox' title='" + (string)dataRow["PrintTime"] + "      " + dataRow["FileName"] + "' value='" + dataRow["QueueId"] + "'/></li>");
                listNo++;
            }

            #endregion
        }

        return sb.ToString();
    }
    private string GenerateACLButtons(bool isSelectedAll, string limit)
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("<li>");

        #region 全選択ボタン
        if (isSelectedAll)
        {
            // Ticking or unticking submits the form at once, so the list re-renders with the new
            // select-all state. The id_flash submit reposts the form and so reloads the list.
            sb.Append("<input type='checkbox' id='selectall' title='" + Resources.Common.SelectAll + "' name='selectall' value='1' checked='checked' onclick='this.form.submit()'/>");
            sb.Append("<input id='id_flash' title='" + Resources.UIButton.Refresh + "' type='submit'/>");
        }
        else
        {
            sb.Append("<input type='checkbox' id='selectall' title='" + Resources.Common.SelectAll + "' name='selectall' value='1' onclick='this.form.submit()'/>");
            sb.Append("<input id='id_flash' title='" + Resources.UIButton.Refresh + "' type='submit'/>");
        }

        #endregion
        sb.Append("</li>");

        return sb.ToString();
    }

    #region Header

    private void InitialLabel(out string welcomeText, out string limitsText)
    {
        // Both outputs start empty, so the header stays blank when a redirect below leaves early.
        welcomeText = limitsText = "";

        string deviceId = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(deviceId))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
            return;
        }
        string mfpSn = deviceId.Split(',').Length <= 1 ? deviceId : deviceId.Split(',')[1];
        if (mfpSn.Length > 10)
        {
            mfpSn = DeviceSession.GetSerialnumberByUuid(mfpSn);
        }

        //check login
        MfpUiApplicationItem mfpSession = GetMfpUiApplicationItem(mfpSn);
        if (null == mfpSession)
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetUserData")));
            return;
        }

        string userMfpLoginId = mfpSession.UserMfpLoginId;
        string mfpIpAddress = mfpSession.MfpIpAddress;

        int loginuserid = int.Parse(userMfpLoginId);
        // Get user
        bool isFreeUser = false;
        decimal availableBalance = 0;

        string userName = "";
        // This fills the free-user flag, the available balance and the display name for the login
        // id.
        SharpWebUtility.GetBalanceByMfploginId(userMfpLoginId, out isFreeUser, out availableBalance, out userName);

        // welcome
        string welcomeTitle = "";
        welcomeTitle = string.Format(Resources.Common.WelcomeUser.Trim(), userName);
        // A free user gets the Unlimited text. Anyone else gets the balance in "F" format, e.g.
        // 12.5 shows as "12.50".
        if (isFreeUser)
        {
            welcomeTitle = welcomeTitle + "(" + Resources.Common.Balance.Trim() + Resources.Common.Unlimited + ")";
        }
        else
        {
            welcomeTitle = welcomeTitle + "(" + Resources.Common.Balance.Trim() + availableBalance.ToString("F") + ")";
        }

        welcomeText = welcomeTitle;

        int isEnableColorCopy = 0;
        int isEnableMonoCopy = 0;
        int isEnableColorPrint = 0;
        int isEnableMonoPrint = 0;
        int isEnableScan = 0;
        int isEnableFax = 0;
        // Each flag is an int that counts as enabled when it is greater than 0.
        UtilCommon.GetUserLimits(userMfpLoginId, mfpIpAddress, out isEnableColorCopy, out isEnableMonoCopy, out isEnableColorPrint, out isEnableMonoPrint, out isEnableScan, out isEnableFax);        

        // This builds e.g. "(CC:Y,CM:Y,PC:N,PM:Y,S:Y,F:N)" in the order color copy, mono copy,
        // color print, mono print, scan, fax.
        string limitation = "(" + "CC:" + (isEnableColorCopy > 0 ? "Y" : "N") + ",";
        limitation += "CM:" + (isEnableMonoCopy > 0 ? "Y" : "N") + ",";
        limitation += "PC:" + (isEnableColorPrint > 0 ? "Y" : "N") + ",";
        limitation += "PM:" + (isEnableMonoPrint > 0 ? "Y" : "N") + ",";
        limitation += "S:" + (isEnableScan > 0 ? "Y" : "N") + ",";
        limitation += "F:" + (isEnableFax > 0 ? "Y" : "N");
        limitation += ")";

        limitsText = limitation;
    }
    #endregion
}
