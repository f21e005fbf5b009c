/*
 * Shows a localized "scan unsupported" error page whose exit button sends the device back to its
 * home screen. OnInit fills the labels from ScanStrings. It then finds the UI session named by the
 * UISessionId request parameter to build job properties and choose a stylesheet. The click handler
 * repeats that session lookup before calling ShowScreen.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Helper;
using Resources;

public class Scan_ErrorScanUnsupport : System.Web.UI.Page
{
    protected Literal activeStyleSheet;
    protected Literal litPUVersion;
    protected HiddenField hidRecordTime;
    protected Label id_Label_Title;
    protected Button id_btn_exit;
    protected HtmlForm print_setting_form;

    protected String timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected String PUVersion = ConfigFileInfo.GetPUVersion();

    protected String str_id_scan_unsupport_1 = String.Empty;
    protected String str_id_scan_unsupport_2 = String.Empty;

    protected void Page_Load(object sender, EventArgs e)    
    {
       
    }
     protected override void OnInit(EventArgs e)
    {
        litPUVersion.Text = PUVersion;
        str_id_scan_unsupport_1 = ScanStrings.ERR_SCAN_UNSUPPORT_1;
        str_id_scan_unsupport_2 = ScanStrings.ERR_SCAN_UNSUPPORT_2;

        id_Label_Title.Text = ScanStrings.ERR_TITLE;
        id_btn_exit.Text = ScanStrings.ERR_BTN_EXIT;

        // If no session is found, prop stays null and no stylesheet link is written, but
        // initialization still finishes through base.OnInit.
        if (prop == null)
        {
            string UISessionId = Util.GetSessionID(Request.Params["UISessionId"]);

            // Loads the session store only when it holds no sessions, so the Get call below has
            // entries to search.
            if (ScanUISession.GetSessionCount() < 1)
                ScanUISession.Load();

            ScanUISession ui_session = ScanUISession.Get(UISessionId);
            if (ui_session == null)
            {
                base.OnInit(e);
                return;
            }

            prop = new JobSettableProp(ui_session);
            // For example, a css_file of "blue" writes a link to ../Css_mfp/blue.css.
            activeStyleSheet.Text = String.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", ui_session.css_file);
        }

        base.OnInit(e);
    }
    protected JobSettableProp prop;

    protected void id_btn_exit_Click(object sender, EventArgs e)
    {
        string UISessionId = Util.GetSessionID(Request.Params["UISessionId"]);
        if (ScanUISession.GetSessionCount() < 1)
            ScanUISession.Load();

        ScanUISession ui_session = ScanUISession.Get(UISessionId);
        // Without a session there is no configured web service to call, so the click does nothing.
        if (ui_session == null)
        {
            return;
        }
        Osa.Util.MFPCoreWSEx mfpWs = ui_session.GetConfiguredMfpCoreWS();
        mfpWs.ShowScreen(Osa.MfpWebService.E_MFP_SHOWSCREEN_TYPE.Home);
    }

}
