/*
 * Shows the signed-in device user's balance, per-function usage limits and a paged list of their
 * queued print jobs, and turns the checked rows into data for the base class's print and delete
 * actions. On first load InitialForm resolves the device from the DeviceId request parameter and
 * looks up its application item. It then copies that item's fields into hidden fields, fills the
 * labels and binds the grid. IsTimeOut and GetCurrentApplicationItem repeat the same device lookup
 * on each call, while IP, serial and device id are read back from the hidden fields. The paging
 * handlers rerun InitialForm to rebuild the data source before moving the page index.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;


using PrintControl.Common;

public partial class MFPScreen_UserPrintDetails : AbstractUserPrintDetails , System.Web.SessionState.IRequiresSessionState
{

    /// <summary>
    /// 是登录状态时，每页显示条数
    /// </summary>
    public int GridViewPageSize = 6;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    new public Masterpage_MFPPrintDetailsMasterPage Master
    {
        get { return (Masterpage_MFPPrintDetailsMasterPage)base.Master; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        LogHelper.WriteInfoLog("UserPrintDetails.aspx,page_Load");
        // Postbacks skip initialization; the button and paging handlers reload what they need
        // themselves.
        if (IsPostBack)
            return;
        InitialForm();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void InitialForm()
    {
        string strDeviceId = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(strDeviceId))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
            return;
        }
        // A DeviceId containing a comma uses its second piece, otherwise the whole value, so "A,B"
        // yields "B".
        string[] strDevices = strDeviceId.Split(',');
        string strSerial = strDevices.Length > 1 ? strDevices[1] : strDeviceId;
        // Values longer than 10 characters are mapped to a serial number through DeviceSession
        // before the lookup.
        if (strSerial.Length > 10)
            strSerial = Helper.DeviceSession.GetSerialnumberByUuid(strSerial);
        Helper.MfpUiApplicationItem applicationItem = GetMfpUiApplicationItem(strSerial);
        if (applicationItem == null)
        {
            // The original DeviceId is passed on to the error page URL-encoded.
            Response.Redirect(string.Format("~/ErrorPage.aspx?msg={0}&DeviceId={1}", GetGlobalResourceObject("Common", "CanNotGetUserData"), HttpUtility.UrlEncode(strDeviceId)));
            return;
        }
        // Hidden fields survive postbacks, and the GetHid getters for IP address, serial number
        // and device id read them back later.
        hidUserMfpLoginId.Value = applicationItem.UserMfpLoginId;
        hidUserName.Value = applicationItem.UserName;
        hidSN.Value = applicationItem.MfpSerialNumber;
        hidDeviceId.Value = applicationItem.MfpDeviceId;
        hidIpAddress.Value = applicationItem.MfpIpAddress;
        InitialLabel(applicationItem.UserMfpLoginId, applicationItem.MfpIpAddress);
        InitialGridView();
    }

    /// <summary>
    /// 初始化GridView
    /// </summary>
    private void InitialGridView()
    {
        string loginid = hidUserMfpLoginId.Value;
        // An empty login id or "-1" leaves the grid unbound.
        if (string.IsNullOrEmpty(loginid) || loginid == "-1") return;
        DataTable dt = GetUserJobList(loginid);
        DataView dataView = new DataView(dt);
        // Jobs are listed oldest first.
        dataView.Sort = " PrintTime asc";
        CustomersGridView.DataSource = dataView;
        SetListMainPage(CustomersGridView, lblCurrentPage, lblTotalPage, "QueueId,UserId,PrintTime,FileName,Pages,Sets,EcoPrint,Duplex,Save");
    }

    /// <summary>
    /// 初始化余额信息
    /// </summary>
    /// <param name="mfploginid"></param>
    /// <param name="ipAddress"></param>
    private void InitialLabel(string mfploginid, string ipAddress)
    {
        // int.Parse throws on a non-numeric login id, so this method requires a numeric id.
        int loginId = int.Parse(mfploginid);
        string userName = "";
        decimal userBalance = 0;
        bool unlimited;
        SharpWebUtility.GetBalanceByMfploginId(mfploginid, out unlimited, out userBalance, out userName);
        lblUserName.Text = string.Format(GetGlobalResourceObject("Common", "WelcomeUser").ToString(), userName);
        // An unlimited account shows the resource text; otherwise "F" formats the balance with two
        // decimals in the current culture, so 12.5 shows as "12.50".
        if (unlimited)
            this.lblAllMoney.Text = GetGlobalResourceObject("Common", "Unlimited").ToString();
        else
            this.lblAllMoney.Text = userBalance.ToString("F");

        // Each limit below gets a selected radio image only when its count is above zero, and its
        // label shows the count as plain digits. A count of 0 gives the unselected image and "0";
        // -3 gives the unselected image and "-3".
        int colCount, blackCount, colPrintCount, blackPrintCount;
        int scanCount, faxCount;
        UtilCommon.GetUserLimits(mfploginid, ipAddress, out colCount, out blackCount, out colPrintCount, out blackPrintCount, out scanCount, out faxCount);
        this.imgColCopy.ImageUrl = colCount > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        this.lblColorCopyLimits.Text = colCount.ToString("D");

        this.imgBWCopy.ImageUrl = blackCount > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        this.lblMonoCopyLimits.Text = blackCount.ToString("D");

        this.imgColPrint.ImageUrl = colPrintCount > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        this.lblColorPrintLimits.Text = colPrintCount.ToString("D");

        this.imgBWPrint.ImageUrl = blackPrintCount > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        this.lblMonoPrintLimits.Text = blackPrintCount.ToString("D");

        this.imgScan.ImageUrl = scanCount > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        this.lblScanLimits.Text = scanCount.ToString("D");

        this.imgFax.ImageUrl = faxCount > 0 ? "~/Images_mfp/Radio_Selected.png" : "~/Images_mfp/Radio_Unselected.png";
        this.lblFaxLimits.Text = faxCount.ToString("D");
    }

    public override void imgBtnRegister_OnClick(object sender, EventArgs e)
    {
        // IsTimeOut has already redirected or exited when it returns true, so nothing more is done
        // here.
        if (IsTimeOut())
            return;
        // The login id comes from a fresh device lookup and is empty when no application item is
        // found.
        Response.Redirect("~/MFPScreen/RecordCard.aspx?type=" +
            E_EA_OSA_TYPE.ONEQQ_CARD + "&loginid=" + GetHidUserMfpLoginId());
    }

    /// <summary>
    /// 得到选中的json
    /// </summary>
    /// <returns></returns>
    protected override string SelectedItem()
    {
        FileList fileList = new FileList();
        fileList.Money = "U";
        fileList.JobInfos = new List<JobInfo>();
        // Rows holds only the rows of the current page, so only checked jobs on that page are
        // collected.
        foreach (GridViewRow gvr in CustomersGridView.Rows)
        {
            if (((CheckBox)gvr.FindControl("chkSelect")).Checked)
            {
                JobInfo job = new JobInfo();
                // The queue id comes from DataKeys, while the other fields are read by cell
                // position 1 to 7, so the grid's column order must stay in step with these
                // indexes.
                job.QueueId = CustomersGridView.DataKeys[gvr.DataItemIndex % this.GridViewPageSize].Value.ToString();
                job.UserId = CustomersGridView.Rows[gvr.RowIndex].Cells[1].Text;
                job.FileName = CustomersGridView.Rows[gvr.RowIndex].Cells[2].Text;
                job.PrintTime = CustomersGridView.Rows[gvr.RowIndex].Cells[3].Text;
                job.Pages = CustomersGridView.Rows[gvr.RowIndex].Cells[4].Text;
                job.Sets = CustomersGridView.Rows[gvr.RowIndex].Cells[5].Text;
                job.EcoPrint = CustomersGridView.Rows[gvr.RowIndex].Cells[6].Text;
                job.Duplex = CustomersGridView.Rows[gvr.RowIndex].Cells[7].Text;
                // The save flag is sent as "1" or "0" from the row's second checkbox.
                job.Save = ((CheckBox)gvr.FindControl("chkSave")).Checked ? "1" : "0";
                fileList.JobInfos.Add(job);
            }
        }
        // The collected list is serialized to an XML string for the base class.
        return Utility.GetSerializerXml<FileList>(fileList);
    }

    /// <summary>
    /// 得到要删除的qid
    /// </summary>
    /// <param name="userId"></param>
    /// <returns></returns>
    protected override string SelectedDeleteItem(out string userId)
    {
        // Checked queue ids are joined with ";", so checked keys 15 and 22 give "15;22". If
        // nothing is checked, both the ids and userId stay empty.
        string qids = string.Empty;
        userId = string.Empty;
        //由于是显示当前页的记录，所以能打印和允许删除时数据一定只是当前页
        foreach (GridViewRow gvr in CustomersGridView.Rows)
        {
            CheckBox cbx = (CheckBox)gvr.FindControl("chkSelect");
            if (cbx != null && cbx.Checked)
            {
                if (string.IsNullOrEmpty(qids))
                    qids = CustomersGridView.DataKeys[gvr.DataItemIndex % this.GridViewPageSize].Value.ToString();
                else
                    qids += ";" + CustomersGridView.DataKeys[gvr.DataItemIndex % this.GridViewPageSize].Value.ToString();
                // userId is overwritten by each checked row, so the last checked row's label wins.
                Label lblUserId = (Label)gvr.FindControl("lblUserId");
                if (lblUserId != null)
                    userId = lblUserId.Text;
            }
        }//foreach
        return qids;
    }

    protected override bool IsTimeOut()
    {
        string strDeviceId = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(strDeviceId))
        {
            Response.Redirect(string.Format("~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
            return true;
        }
        string[] strDevices = strDeviceId.Split(',');
        string strSerial = strDevices.Length > 1 ? strDevices[1] : strDeviceId;
        if (strSerial.Length > 10)
            strSerial = Helper.DeviceSession.GetSerialnumberByUuid(strSerial);
        Helper.MfpUiApplicationItem applicationItem = GetMfpUiApplicationItem(strSerial);
        if (applicationItem == null)
        {
            // When no user is bound to the device any more, the page exits as if Exit had been
            // pressed.
            btnExit_OnClick(new object(), new EventArgs());
            return true;
        }
        return false;
    }

    protected override string GetHidIpAddress()
    {
        return hidIpAddress.Value;
    }

    protected override string GetHidSerialNumber()
    {
        return hidSN.Value;
    }

    protected override string GetHidDeviceId()
    {
        return hidDeviceId.Value;
    }

    protected override string GetHidUserMfpLoginId()
    {
        // The login id and user name are re-resolved from the request on every call rather than
        // read from the hidden fields.
        Helper.MfpUiApplicationItem applicationItem = GetCurrentApplicationItem();
        return applicationItem == null ? string.Empty : applicationItem.UserMfpLoginId;
    }

    protected override string GetHidUserName()
    {
        Helper.MfpUiApplicationItem applicationItem = GetCurrentApplicationItem();
        return applicationItem == null ? string.Empty : applicationItem.UserName;
    }

    private Helper.MfpUiApplicationItem GetCurrentApplicationItem()
    {
        string strDeviceId = Request.Params["DeviceId"];
        if (string.IsNullOrEmpty(strDeviceId))
            return null;
        string[] strDevices = strDeviceId.Split(',');
        string strSerial = strDevices.Length > 1 ? strDevices[1] : strDeviceId;
        if (strSerial.Length > 10)
            strSerial = Helper.DeviceSession.GetSerialnumberByUuid(strSerial);
        return GetMfpUiApplicationItem(strSerial);
    }

    protected void IndexOfPage_Next(object sender, EventArgs e)
    {
        // The data source is not kept across postbacks, so InitialForm rebuilds and binds it
        // before the page index changes.
        InitialForm();
        // On the last page nothing moves, and the grid stays as InitialForm left it.
        if (CustomersGridView.PageIndex >= CustomersGridView.PageCount - 1)
            return;
        int index = CustomersGridView.PageIndex + 1;
        CustomersGridView.PageIndex = index;
        // The label is 1-based, so index 2 shows "3".
        lblCurrentPage.Text = (index + 1).ToString(CultureInfo.InvariantCulture);
        CustomersGridView.DataBind();
    }

    protected void IndexOfPage_Pre(object sender, EventArgs e)
    {
        InitialForm();
        // On the first page nothing moves.
        if (CustomersGridView.PageIndex <= 0)
            return;
        int index = CustomersGridView.PageIndex - 1;
        CustomersGridView.PageIndex = index;
        lblCurrentPage.Text = (index + 1).ToString(CultureInfo.InvariantCulture);
        CustomersGridView.DataBind();
    }

    /// <summary>
    /// 每一行事件
    /// </summary>
    protected override void CustomView_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "ViewContent":
                {
                    // CommandArgument carries the row's queue id, which is passed to the content
                    // view page.
                    string qid = e.CommandArgument.ToString();
                    string url = "ContentView.aspx?QueueId=" + qid;
                    Response.Redirect(url);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 每一行事件
    /// </summary>
    protected override void CustomView_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

}
