/*
 * Shows a logged-in device user their name, balance, per-function usage limits and a paged grid of
 * their waiting print jobs, and turns checked rows into input for the base class's print and
 * delete actions. On the first request InitialForm resolves the device from the DeviceId request
 * parameter and looks up the logged-in user item. It copies the user and device fields into hidden
 * fields and ViewState, then fills the labels and the grid. On postbacks the GetHid overrides read
 * those values back from ViewState only. IsTimeOut repeats the same device lookup before an
 * action, and both paging handlers rerun InitialForm before moving the page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Data.SqlClient;
using PrintControl.Common;
using System.Xml.Serialization;

public partial class MFPScreen_UserPrintDetailsFor4 : AbstractUserPrintDetails, IRequiresSessionState
{
    //分页
    public int GridViewPageSize = 10;
    /// <summary>
    /// Casts the base Master to the concrete master page type so its members can be used directly;
    /// a page using another master would throw InvalidCastException here.
    /// </summary>
    public new Masterpage_MFPPrintDetailsMasterPage Master
    {
        get
        {
            return (Masterpage_MFPPrintDetailsMasterPage)base.Master;
        }
    }

    #region 页面加载
    protected void Page_Load(object sender, EventArgs e)
    {
        LogHelper.WriteInfoLog("UserPrintDetailsFor4.aspx,page_Load");
        // Only the first request builds the form; postbacks rely on ViewState and the grid's own
        // state.
        if (IsPostBack) return;
        InitialForm();
    }
    protected override void InitialForm()
    {
        //得到设备SN并得到用户信息
        string deviceIdParam = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(deviceIdParam))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}"
                            ,base.GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
            return;
        }
        // DeviceId may hold comma-separated parts, and the second part is taken as the serial
        // number: "a,b,c" gives "b", while a value without a comma is used whole.
        string[] deviceIdParts = deviceIdParam.Split(',');
        string serialNumber = deviceIdParts.Length > 1 ? deviceIdParts[1] : deviceIdParam;
        // A value longer than ten characters is treated as a UUID and mapped to a serial number
        // through the device session.
        if (serialNumber.Length>10)
        {
            serialNumber = Helper.DeviceSession.GetSerialnumberByUuid(serialNumber);
        }

        //得到设备SN并得到用户信息
        Helper.MfpUiApplicationItem mfpItem = base.GetMfpUiApplicationItem(serialNumber);
        // The error redirect carries the original DeviceId, URL-encoded, so the error page can
        // reach the device again.
        if (mfpItem == null)//如果得不到则报错退出
        {
            Response.Redirect(string.Format("~/ErrorPage.aspx?msg={0}&DeviceId={1}"
                                    , base.GetGlobalResourceObject("Common", "CanNotGetUserData"), HttpUtility.UrlEncode(deviceIdParam)));
            return;

        }
        // The values go both to hidden fields and to ViewState; the getters below read only
        // ViewState.
        hidUserMfpLoginId.Value = mfpItem.UserMfpLoginId;
        hidUserName.Value = mfpItem.UserName;
        hidSN.Value = mfpItem.MfpSerialNumber;
        hidDeviceId.Value = mfpItem.MfpDeviceId;
        hidIpAddress.Value = mfpItem.MfpIpAddress;
        ViewState["UserMfpLoginId"] = mfpItem.UserMfpLoginId;
        ViewState["UserName"] = mfpItem.UserName;
        ViewState["MfpSerialNumber"] = mfpItem.MfpSerialNumber;
        ViewState["MfpDeviceId"] = mfpItem.MfpDeviceId;
        ViewState["MfpIpAddress"] = mfpItem.MfpIpAddress;

        //显示用户名，账户余额
        InitialLabel(mfpItem.UserMfpLoginId, mfpItem.MfpIpAddress);

        //显示等待晒印表
        InitialGridView();
    }

    /// <summary>
    /// 显示二等待晒印表
    /// </summary>
    private void InitialGridView()
    {
        string userMfpLoginId = GetHidUserMfpLoginId();
        // "-1" is treated the same as a missing login id, and the grid stays unbound.
        if (string.IsNullOrEmpty(userMfpLoginId) || userMfpLoginId == "-1")//如果拿不到则退出
            return;

        DataTable dtJobs = GetUserJobList(userMfpLoginId);

        DataView dv = new DataView(dtJobs);
        // Jobs are listed oldest first by PrintTime.
        dv.Sort = " PrintTime asc";
        CustomersGridView.DataSource = dv;
        // SetListMainPage gets the grid, the page labels and the column list and handles binding
        // and paging labels.
        this.SetListMainPage(CustomersGridView, lblCurrentPage, lblTotalPage, "QueueId,UserId,PrintTime,FileName,Pages,Sets,EcoPrint,Duplex,Save");
    }

    /// <summary>
    /// 显示用户名，账户余额
    /// </summary>
    private void InitialLabel(string mfploginid, string ipAddress)
    {

        // int.Parse throws a FormatException when the login id is not an integer, before any label
        // is set.
        int loginId = int.Parse(mfploginid);
        string userName = "";
        decimal availMoney = 0;
        bool isUnlimited;
        SharpWebUtility.GetBalanceByMfploginId(mfploginid, out isUnlimited, out availMoney, out userName);
        lblUserName.Text = string.Format(base.GetGlobalResourceObject("Common", "WelcomeUser").ToString(), userName);
        // An unlimited account shows the resource text instead of an amount; otherwise "F" formats
        // the balance with the culture's default decimals, for example 12.5 as "12.50".
        if (isUnlimited)
        {
            lblAllMoney.Text = base.GetGlobalResourceObject("Common", "Unlimited").ToString(); 
        }
        else
        {
            lblAllMoney.Text = availMoney.ToString("F");
        }
        int copyColor = 0, copyBw = 0 , printColor = 0, printBw = 0, scan = 0 , fax = 0;

        UtilCommon.GetUserLimits(mfploginid, ipAddress, out copyColor, out copyBw,
out printColor, out printBw, out scan, out fax);

        // For each function a positive limit shows the selected radio image, and zero or a
        // negative value shows the unselected one; the label always shows the raw number.
        imgColCopy.ImageUrl = copyColor > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        lblColorCopyLimits.Text = (copyColor).ToString("D");

        imgBWCopy.ImageUrl = copyBw > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        lblMonoCopyLimits.Text = (copyBw).ToString("D");

        imgColPrint.ImageUrl = printColor > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        lblColorPrintLimits.Text = (printColor).ToString("D");

        imgBWPrint.ImageUrl = printBw > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        lblMonoPrintLimits.Text = (printBw).ToString("D");

        imgScan.ImageUrl = scan > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        lblScanLimits.Text = (scan).ToString("D");

        imgFax.ImageUrl = fax > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        lblFaxLimits.Text = (fax).ToString("D");
        
    }


    public override void imgBtnRegister_OnClick(object sender, EventArgs e)
    {
        // IsTimeOut has already redirected or exited when it returns true, so nothing else runs.
        if (IsTimeOut())
            return;
        // The enum value is concatenated as its name into the query string, together with the
        // login id read from ViewState.
        Response.Redirect("~/MFPScreen/RecordCard.aspx?type=" + E_EA_OSA_TYPE.PRINT + "&loginid=" + this.GetHidUserMfpLoginId());
    }
    #endregion

    #region  删除和打印

    protected override string SelectedItem()
    {
        // The checked jobs are collected into this FileList and returned as XML.
        FileList fileList = new FileList { Money = "U" };
        List<JobInfo> jobs = new List<JobInfo>();
        foreach (GridViewRow row in CustomersGridView.Rows)
        {
            CheckBox chkSelectInGridView = (CheckBox)row.FindControl("chkSelect");
            if (chkSelectInGridView == null || !chkSelectInGridView.Checked)
                continue;
            // DataItemIndex counts across the whole data source, so modulo the page size gives the
            // index within the current page's DataKeys: item 23 with size 10 gives key 3. This
            // holds only while the grid's page size equals GridViewPageSize.
            DataKey key = CustomersGridView.DataKeys[row.DataItemIndex % GridViewPageSize];
            if (key == null)
                continue;

            // Cell positions 2, 3, 4, 5 and 7 are tied to the grid's column order, so reordering
            // columns changes which text fills each field; Save is "1" or "0" from the row's
            // checkbox.
            jobs.Add(new JobInfo()
            {
                QueueId = key.Value.ToString(),
                UserId = ((Label)row.FindControl("lblUserId")).Text,
                FileName = CustomersGridView.Rows[row.RowIndex].Cells[2].Text,
                PrintTime = CustomersGridView.Rows[row.RowIndex].Cells[3].Text,
                Pages = CustomersGridView.Rows[row.RowIndex].Cells[4].Text,
                Sets = CustomersGridView.Rows[row.RowIndex].Cells[5].Text,
                EcoPrint = ((Label)row.FindControl("lblEcoPrint")).Text,
                Duplex = CustomersGridView.Rows[row.RowIndex].Cells[7].Text,
                Save = ((CheckBox)row.FindControl("chkSave")).Checked ? "1" : "0",
            });
        }
        fileList.JobInfos = jobs;
        // The serialized XML is what the base class receives as the selection.
        return PrintControl.Common.Utility.GetSerializerXml<FileList>(fileList);
    }


    /// <summary>
    /// 返回被选中的打印   返回打印id到删除id 并返回用户
    /// </summary>
    /// <returns></returns>
    protected override string SelectedDeleteItem(out string userId)
    {
        // Queue ids are joined with ';', for example "12;15", and userId ends up as the label of
        // the last checked row; with nothing checked both stay empty.
        userId = string.Empty;
        string queueIds = string.Empty;
        foreach (GridViewRow row in CustomersGridView.Rows)
        {
            CheckBox chkSelectInGridView = (CheckBox)row.FindControl("chkSelect");
            if (chkSelectInGridView == null) continue;
            if (chkSelectInGridView.Checked)
            {
                if (string.IsNullOrEmpty(queueIds))
                {
                    queueIds = CustomersGridView.DataKeys[row.DataItemIndex % GridViewPageSize].Value.ToString();
                }
                else
                {
                    queueIds = queueIds + ";" + CustomersGridView.DataKeys[row.DataItemIndex % GridViewPageSize].Value.ToString();
                }

                Label lblUserId = (Label)row.FindControl("lblUserId");
                if (lblUserId != null)
                    userId = lblUserId.Text;
            }
        }
        return queueIds;
    }

    #endregion

     

    #region    超时设置
    /// <summary>
    /// Resolves the device the same way InitialForm does; a missing DeviceId sends the user to the
    /// fatal error page, and a missing user item runs the base exit handler. True tells the caller
    /// to stop.
    /// </summary>
    protected override bool IsTimeOut()
    {
        //得到设备SN并得到用户信息
        string deviceIdParam = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(deviceIdParam))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}"
                            , base.GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
            return true;
        }
        string[] deviceIdParts = deviceIdParam.Split(',');
        string serialNumber = deviceIdParts.Length > 1 ? deviceIdParts[1] : deviceIdParam;
        if (serialNumber.Length > 10)
        {
            serialNumber = Helper.DeviceSession.GetSerialnumberByUuid(serialNumber);
        }

        //得到设备SN并得到用户信息
        Helper.MfpUiApplicationItem mfpItem = base.GetMfpUiApplicationItem(serialNumber);
        if (mfpItem == null)//如果得不到则抵扣超时
        {
            // The exit handler is called directly with a placeholder sender and empty event args.
            base.btnExit_OnClick(new object(), new System.EventArgs());
            return true;

        }
        return false;
    }
    #endregion


    #region  //使其页面取得的值有效
    protected override string GetHidIpAddress()
    {
        return GetPageValue("MfpIpAddress");
    }

    protected override string GetHidSerialNumber()
    {
        return GetPageValue("MfpSerialNumber");
    }

    protected override string GetHidDeviceId()
    {
        return GetPageValue("MfpDeviceId");
    }

    protected override string GetHidUserMfpLoginId()
    {
        return GetPageValue("UserMfpLoginId");
    }

    protected override string GetHidUserName()
    {
        return GetPageValue("UserName");
    }

    private string GetPageValue(string key)
    {
        // A missing or non-string ViewState entry yields an empty string, never null.
        return ViewState[key] as string ?? string.Empty;
    }
    #endregion
    

    #region   下一页 上一页

    protected void IndexOfPage_Next(object sender, EventArgs e)
    {
        // The grid keeps its page index across postbacks, so it is reloaded and rebound on the page
        // it shows before paging. The next-page check then compares against the freshly bound
        // PageCount.
        InitialForm();
        // PageCount - 1 is the last page index, so on the last page nothing changes;
        // lblCurrentPage shows the page one-based.
        if (CustomersGridView.PageIndex < (CustomersGridView.PageCount - 1))
        {
            int Index = CustomersGridView.PageIndex + 1;
            CustomersGridView.PageIndex = Index;
            lblCurrentPage.Text = (Index + 1).ToString();
            CustomersGridView.DataBind();
        }

    }

    protected void IndexOfPage_Pre(object sender, EventArgs e)
    {
        // The grid is rebuilt on its current page first, as for the next-page handler.
        InitialForm();

        // On the first page nothing changes; otherwise the index drops by one and the grid
        // rebinds.
        if (CustomersGridView.PageIndex > 0)
        {
            int Index = CustomersGridView.PageIndex - 1;
            CustomersGridView.PageIndex = Index;
            lblCurrentPage.Text = (Index + 1).ToString();
            CustomersGridView.DataBind();
        }

    }

    #endregion

    #region  预览 删除( ) 转向等待晒印内容浏览页面
    /// <summary>
    /// 删除( ) 转向等待晒印内容浏览页面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected override void CustomView_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the ViewContent command is handled and other commands are ignored; the command
        // argument is passed on as the queue id to the content view page.
        switch (e.CommandName)
        {
            case "ViewContent":
                {
                    string queueId = e.CommandArgument.ToString();
                    string url = "ContentViewFor4.aspx?QueueId=" + queueId;
                    this.Response.Redirect(url);
                }
                break;
        }
    }
    #endregion

    #region/*格式化*/
    /// <summary>
    /// No per-row formatting is applied.
    /// </summary>
    protected override void CustomView_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    #endregion
}
