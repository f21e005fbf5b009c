/*
 * Builds a scan settings page for the session named by the UISessionId request parameter, and
 * starts a scan on a separate thread when the start button is clicked. OnInit finds the
 * ScanUISession and sets its ScanFilesFolder to the mapped scan-result directory. It then wraps
 * the session in a JobSettableProp and fills the protected string fields with labels and the
 * current setting values. The click handler looks the session up again from the same parameter and
 * hands it to a JobWorkerThread, so the request returns without waiting for the scan to finish.
 */
using System;
using System.Web.UI;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Helper;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Threading;
using System.Web.Profile;
using ASP;
using System.IO;

public class Scan_Main : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Literal activeStyleSheet;
    protected HiddenField hidRecordTime;
    protected ImageButton id_start_scan;
    protected HtmlTableRow id_tr_color_mode;
    protected HtmlInputButton id_preview;
    protected HtmlForm frmMain;
    protected ScanUISession current_session;
    protected JobSettableProp prop;
    protected Button btn_special;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)base.Context.Profile; }
    }

    protected global_asax ApplicationInstance
    {
        get { return (global_asax)base.Context.ApplicationInstance; }
    }

    protected string timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected string PUVersion = Helper.ConfigFileInfo.GetPUVersion();
    protected string str_id_src = string.Empty;
    protected string str_id_exposure_level = string.Empty;
    protected string str_id_resolution = string.Empty;
    protected string str_id_file_format = string.Empty;
    protected string str_id_color_mode = string.Empty;
    protected string str_id_special = string.Empty;
    protected string str_resolution = string.Empty;
    protected string str_file_format = string.Empty;
    protected string str_file_comp = string.Empty;
    protected string str_color_mode = string.Empty;
    protected string str_preview = string.Empty;
    protected string str_read_value = string.Empty;
    protected string str_send_value = string.Empty;
    protected string str_read_label = string.Empty;
    protected string str_send_label = string.Empty;
    protected string str_exposure_mode = string.Empty;
    protected string str_exposure_level = string.Empty;
    protected string str_sp_mode = string.Empty;
    protected string strUisid = string.Empty;



    protected void Page_Load(object sender, EventArgs e)
    {
        LogHelper.WriteInfoLog("Scan Main Request.QueryString: " + Request.QueryString);
    }

    protected void id_start_scan_Click(object sender, ImageClickEventArgs e)
    {
        Helper.JobWorkerThread jwt = new Helper.JobWorkerThread();
        // The session is fetched again from the request parameter rather than taken from
        // current_session. The thread is started and never joined, so the scan runs past the end
        // of this request.
        jwt.session = ScanUISession.Get(Util.GetSessionID(Request.Params["UISessionId"]));
        Thread scanThread = new System.Threading.Thread(new System.Threading.ThreadStart(jwt.RunScan));
        scanThread.Start();
    }

    protected override void OnInit(EventArgs e)
    {

        // The preview button starts hidden and is shown only near the end of OnInit, when a
        // preview setting exists.
        id_preview.Visible = false;
        // prop starts out null on a new page instance, so this block sets up all the
        // session-dependent state before any label is read from prop.
        if (null == prop)
        {
            String sid = Util.GetSessionID(Request.Params["UISessionId"]);

            // When no sessions are held, Load is called first so that Get has entries to search.
            if (ScanUISession.GetSessionCount() < 1)
            {
                ScanUISession.Load();
            }

            current_session = ScanUISession.Get(sid);

            if (current_session == null)
            {
                // If no session matches, the method leaves before base.OnInit and before any label
                // field is filled.
                return;
            }

            // The trailing "/" makes MapPath return a path ending in a separator. For a setting of
            // "ScanResult", the mapped path is ...\ScanResult\ and GetDirectoryName gives
            // ...\ScanResult, the folder itself rather than its parent.
            String rootScanResult = Helper.ConfigFileInfo.GetAppSettingString("ScanResult") + "/";
            string rootFolder = System.IO.Path.GetDirectoryName(Request.MapPath(rootScanResult));
            current_session.ScanFilesFolder = rootFolder;

            prop = new JobSettableProp(current_session);

            // The session's css_file value becomes the stylesheet name under ../Css_mfp.
            activeStyleSheet.Text = string.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", current_session.css_file);
 
        }

        str_id_src = Resources.ScanStrings.MAIN_BTN_ORIGINAL;
        str_id_exposure_level = Resources.ScanStrings.MAIN_BTN_EXPOSURE_MODE;
        str_id_resolution = Resources.ScanStrings.MAIN_BTN_RESOLUTION;
        str_id_file_format = Resources.ScanStrings.MAIN_BTN_FORMAT;
        str_id_color_mode = Resources.ScanStrings.MAIN_BTN_COLOR;
        str_id_special = Resources.ScanStrings.MAIN_BTN_SPECIAL;

        str_read_label = Resources.ScanStrings.READ_STRING;
        str_send_label = Resources.ScanStrings.SEND_STRING;

        // Both size labels are stored on the session once they are resolved, and later requests
        // reuse the stored text.
        if (string.IsNullOrEmpty(current_session.original_size_lbl))
        {
            current_session.original_size_lbl = prop.GetResourcePropSettingVal("original-size");
        }
        str_read_value = current_session.original_size_lbl;

        if (string.IsNullOrEmpty(current_session.send_size_lbl))
        {
            current_session.send_size_lbl = prop.GetResourcePropSettingVal("send-size");
        }
        str_send_value = current_session.send_size_lbl;

        str_resolution = prop.GetResourcePropSettingVal("resolution");
        str_file_format = prop.GetResourcePropSettingVal("file-format");
        str_file_comp = prop.GetResourcePropSettingVal("compression");


        str_color_mode = prop.GetResourcePropSettingVal("color-mode");
         // An empty color-mode resource hides the whole color-mode row.
         if (str_color_mode.Equals(string.Empty))
        {
            id_tr_color_mode.Visible = false;
        }
      

        str_exposure_level = prop.GetPropVal("exposure-level");
        str_exposure_mode = prop.GetResourcePropSettingVal("exposure-mode");
        // A raw exposure level of "0" is shown as AUTO; any other value is shown as it is.
        if (str_exposure_level.CompareTo("0") == 0)
        {
            str_exposure_level = "AUTO";
        }


        List<string> lstPropVals = prop.GetMultiPropVal("special-mode");
        List<string> lstResourceVals = new List<string>();
        // If any selected special mode is NONE, str_sp_mode stays empty. Otherwise each value is
        // mapped to its resource text and joined, so two modes A and B give "A / B".
        if (!lstPropVals.Contains("NONE"))
        {

            foreach (string settingVal in lstPropVals)
            {
                lstResourceVals.Add(prop.GetResourcePropVal("special-mode", settingVal));
            }

            str_sp_mode = string.Join(" / ", lstResourceVals.ToArray());
        }

        if (!string.IsNullOrEmpty(prop.GetResourcePropSettingVal("preview")))
        {
            id_preview.Visible = true;
            id_preview.Value = Resources.ScanStrings.MAIN_BTN_PREVIEW;
            this.str_preview = prop.GetResourcePropSettingVal("preview");
        }
        // The base OnInit runs only after the fields are filled, and only when a session was
        // found.
        base.OnInit(e);
    }
}
