/*
 * Base page for an MFP user's print-job list: button handlers act on the jobs the user selected,
 * then rebuild the page. Concrete pages supply the timeout check, the selected rows, the
 * hidden-field values (device serial, device id, IP, login id) and the form reload through the
 * abstract members. Most handlers first ask IsTimeOut. They then call SharpWebUtility to print,
 * send or delete jobs, or the base page's MFPEntry/MFPExit to switch screens, and finish with
 * InitialForm. Failures are caught, logged and shown as the PrintError alert.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrintControl.Common;
using PrintControl.Business;
using PrintControl.Entity;
using System.Transactions;
using System.Xml.XPath;
using Osa.MfpWebService;

public abstract class AbstractUserPrintDetails : MFPListMainPage
{
    protected abstract void CustomView_RowDataBound(object sender, GridViewRowEventArgs e);
    protected abstract void CustomView_RowCommand(object sender, GridViewCommandEventArgs e);
    /// <summary>
    /// Each button handler except btnExit_OnClick and btnFlash_Click returns without acting when
    /// this yields true; btnFlash_Click calls it but reloads the form whatever it returns.
    /// </summary>
    protected abstract bool IsTimeOut();
    protected abstract string SelectedItem();
    /// <summary>
    /// Returns the selected job values and, through userId, the owner passed to DeleteJob; a null
    /// or empty result makes btnDelete_Click stop.
    /// </summary>
    protected abstract string SelectedDeleteItem(out string userId);
    protected abstract string GetHidIpAddress();
    protected abstract string GetHidSerialNumber();
    protected abstract string GetHidDeviceId();
    protected abstract string GetHidUserMfpLoginId();
    protected abstract string GetHidUserName();
    protected abstract void InitialForm();

    /// <summary>
    /// Read from the app settings once per page instance, when the page object is constructed.
    /// </summary>
    public string timeOutPeriod = Helper.ConfigFileInfo.GetAppSettingString(@"TimeOutPeriod").ToString();
    /// <summary>
    /// Print All Jobs Btn
    /// </summary>
    protected void btnPrintAll_Click(object sender, EventArgs e)
    {
        if (IsTimeOut())
        {
            return;
        }
        try
        {
            string userMfploginId = GetHidUserMfpLoginId();
            // REMOTE_ADDR is the client address of the current HTTP request; it is logged and
            // passed on with the login id.
            string ipAddress = Request.Params["REMOTE_ADDR"];
            LogHelper.WriteInfoLog("AbstractUserPrintDetails btnPrintAll_Click userMfploginId:"
                 + userMfploginId + ",ipAddress:" + ipAddress);
            SharpWebUtility.PrintAllFollowMeJobByMfpLoginId(userMfploginId, ipAddress, null);
            //reload page
            this.InitialForm();
        }
        catch (Exception ex)
        {
            // The form is not reloaded on failure, so the list stays as it was before the click.
            ErrorAlert(Resources.Common.PrintError);
            LogHelper.WriteErrorLog("AbstractUserPrintDetails.btnPrintAll_Click", ex);
        }
    }
    /// <summary>
    /// Print Btn
    /// </summary>
    protected void btnPrint_Click(object sender, EventArgs e)
    {

        if (IsTimeOut())
        {
            return;
        }
        try
        {
            string SelectedValues = this.SelectedItem();
            // The selection string from the concrete page is passed unchanged, together with the
            // request's client address.
            SharpWebUtility.SendJobList(SelectedValues, Request.Params["REMOTE_ADDR"]);
            //reload page
            this.InitialForm();
        }
        catch (Exception ex)
        {
            ErrorAlert(GetGlobalResourceObject("Common", "PrintError").ToString());
            LogHelper.WriteErrorLog("AbstractUserPrintDetails.btnPrint_Click", ex);
        }
    }
    /// <summary>
    /// Delete Btn
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {

        if (IsTimeOut())
        {
            return;
        }
        try
        {
            string userId = string.Empty;
            string SelectedValues = SelectedDeleteItem(out userId);
            // With nothing selected the handler returns before DeleteJob and without reloading the
            // form.
            if (string.IsNullOrEmpty(SelectedValues))
            {
                return;
            }
            SharpWebUtility.DeleteJob(SelectedValues, userId);
            //reload page
            this.InitialForm();
        }
        catch (Exception ex)
        {
            ErrorAlert(GetGlobalResourceObject("Common", "PrintError").ToString());
            LogHelper.WriteErrorLog("AbstractUserPrintDetails.btnDelete_Click", ex);
        }
    }

    protected void btnCopy_Click(object sender, EventArgs e)
    {
        if (IsTimeOut())
        {
            return;
        }
        try
        {
            string strAppUrl = Request.ApplicationPath;
            // At the site root ApplicationPath is "/", which would give "//Scan/Default.aspx";
            // under "/Print" the result is "/Print/Scan/Default.aspx".
            if (strAppUrl == "/")
            {
                strAppUrl = "";
            }
            string url = strAppUrl + "/Scan/Default.aspx";

            // Forwarded from the current query string; the indexer yields null when the key is
            // absent.
            string UISessionId = Request.QueryString["UISessionId"];
            MFPEntry(GetHidSerialNumber(), GetHidDeviceId()
                , GetHidUserMfpLoginId(), GetHidIpAddress(), url, UISessionId);
        }
        catch (Exception ex)
        {
            ErrorAlert(Resources.Common.PrintError);
            LogHelper.WriteErrorLog("AbstractUserPrintDetails.btnCopy_Click", ex);
        }
    }
    /// <summary>
    /// Send to Me Btn
    /// </summary>
    protected void btnScanToMe_Click(object sender, EventArgs e)
    {

        if (IsTimeOut())
        {
            return;
        }
        try
        {
            //reload page
            this.InitialForm();
        }
        catch (Exception ex)
        {
            ErrorAlert(Resources.Common.PrintError);
            LogHelper.WriteErrorLog("AbstractUserPrintDetails.btnScanToMe_Click", ex);
        }
    }

    public void btnExit_OnClick(object sender, EventArgs e)
    {
        // No timeout check here, so exit works even after a timeout; the serial number's
        // application item is removed before MFPExit is called.
        string serialNumber = GetHidSerialNumber();
        RemoveMfpUiApplicationItem(serialNumber);
        MFPExit(GetHidSerialNumber(), GetHidDeviceId());
    }

    public void btnEntry_OnClick(object sender, EventArgs e)
    {
        if (IsTimeOut())
        {
            return;
        }
        MFPEntry(GetHidSerialNumber(), GetHidDeviceId()
            , GetHidUserMfpLoginId(), GetHidIpAddress());
    }


    public void btnFlash_Click(object sender, EventArgs e)
    {
        this.IsTimeOut();
        this.InitialForm();
    }

    #region 注册
    public virtual void imgBtnRegister_OnClick(object sender, EventArgs e)
    {
        if (IsTimeOut())
        {
            return;
        }
        // The login id from the hidden field is appended as given, with type fixed to OSA40.
        Response.Redirect("~/MFPScreen/RecordCard.aspx"
            + "?type=" + E_EA_OSA_TYPE.OSA40.ToString()
            + "&loginid=" + GetHidUserMfpLoginId());
    }
    #endregion

    public string PartSubString(string s)
    {
        // Strings over 29 characters keep their first 29 and gain "...", so a 40-character name
        // shows as 32 characters.
        if (s.Length > 29)
        {
            return s.Substring(0, 29) + "...";
        }
        return s;
    }

    public string ConvertDuplexToString(string s)
    {
        // Only the exact string "1" maps to the Yes resource; "0", "2", empty or null all map to
        // No.
        if (s == "1")
        {
            return GetGlobalResourceObject("Common", "Yes").ToString();
        }
        return GetGlobalResourceObject("Common", "No").ToString();
    }
}
