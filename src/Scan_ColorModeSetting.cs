/*
 * Serves a page for choosing the scan color mode. OnInit resolves the UI session named by the
 * UISessionId request parameter, wraps it in a JobSettableProp, links the session's stylesheet,
 * and then builds one button per available color mode. Clicking a mode button stores that mode
 * through the shared prop and moves the blue highlight to it. The OK button redirects to
 * Main.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Helper;
using Resources;

public class Scan_ColorModeSetting : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected const string COLOR_MODE = "color-mode"; 
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }
    protected string timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected string PUVersion = ConfigFileInfo.GetPUVersion();

    protected override void OnInit(EventArgs e)
    {
        litPUVersion.Text = PUVersion;
        id_Label_Title.Text = ScanStrings.COLOR_SETTING_LABEL;

        // The prop is built only once per page instance. If no session matches the ID, the method
        // returns early, so CreateControls and base.OnInit are both skipped.
        if (this.prop == null)
        {
            String sessionID = Util.GetSessionID(Request.Params["UISessionId"]);
            // An empty session store is loaded before the lookup, so the first request can still
            // find its session.
            if (ScanUISession.GetSessionCount() < 1)
            {
                ScanUISession.Load();
            }
            ScanUISession oneUISession = ScanUISession.Get(sessionID);
            if (oneUISession == null)
            {
                return;
            }
            this.prop = new JobSettableProp(oneUISession);

            activeStyleSheet.Text = String.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", oneUISession.css_file);
            LogHelper.WriteInfoLog(oneUISession.css_file);
            LogHelper.WriteInfoLog("Scan_ColorModeSetting:" + activeStyleSheet.Text);
        }
        // The buttons are created during OnInit so that, on postback, they exist again before
        // ASP.NET raises their Click events.
        if (this.color_mode_btns == null)
        {
            this.CreateControls();
        }

        base.OnInit(e);
    }

    protected void Btn_OK_Click(object sender, EventArgs e)
    {
        Response.Redirect("Main.aspx");
    }

    protected HtmlForm color_mode_form;
    protected JobSettableProp prop;
    protected Button[] color_mode_btns;

    private void CreateControls()
    {
        try
        {
            if (this.color_mode_btns == null)
            {
                LogHelper.WriteInfoLog("Scan_ColorModeSetting.CreateControls Begin");

                int modeCount;
                string val = string.Empty;

                // The return value is used as the number of color modes, and index 0 also fills
                // val. The loop below queries each index again to get that mode's value.
                modeCount = this.prop.GetPropList(COLOR_MODE, ref val, 0);

                LogHelper.WriteInfoLog("Scan_ColorModeSetting.CreateControls num:" + modeCount);

                // With no modes, color_mode_btns stays null and the panel is left empty.
                if (modeCount < 1)
                {
                    return;
                }

                //当前模式
                string currentMode = string.Empty;
                this.prop.GetProp(COLOR_MODE, ref currentMode);
              
                // For three modes, this produces buttons id_btn_color_mode_0 to
                // id_btn_color_mode_2, each followed by a line break. The stable IDs let postback
                // events map back to the right button.
                this.color_mode_btns = new Button[modeCount];
                for (int i = 0; i < modeCount; i++)
                {
                    LogHelper.WriteInfoLog("Scan_ColorModeSetting.CreateControls for i:" + i);

                    val = string.Empty;

                    this.prop.GetPropList(COLOR_MODE, ref val, i);

                    this.color_mode_btns[i] = new Button();
                    // ToolTip keeps the raw mode value that the click handler writes back. Text
                    // shows the localized label.
                    this.color_mode_btns[i].ToolTip = val;
                    this.color_mode_btns[i].Text = this.prop.GetResourcePropVal(COLOR_MODE, val);
                    this.color_mode_btns[i].ID = "id_btn_color_mode_" + i.ToString();
                    this.color_mode_btns[i].CssClass = "btn_color_mode_set";
                    if (currentMode == val)
                    {
                        this.color_mode_btns[i].Style["background-color"] = "Blue"; 
                    }

                    this.plControls.Controls.Add(this.color_mode_btns[i]);
                    this.color_mode_btns[i].Click += new EventHandler(ColorModeBtn_Click);
                    this.plControls.Controls.Add(new LiteralControl("<br />"));


                    LogHelper.WriteInfoLog("Scan_ColorModeSetting.CreateControls End");
                }
            }

        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("Scan_ColorModeSetting.CreateControls", ex);
        }
    }

    private void ColorModeBtn_Click(object sender, EventArgs e)
    {
        Button clickedBtn = (Button)sender;
        foreach (Button btn in this.color_mode_btns)
        {
            // The null check covers slots left empty when CreateControls stopped partway through.
            if (btn != null)
            {
                if (clickedBtn.ID == btn.ID)
                {
                    btn.Style["background-color"] = "Blue";

                    // The stored mode is the raw value kept in the clicked button's ToolTip.
                    this.prop.SetProp(COLOR_MODE, clickedBtn.ToolTip);
                }
                else
                {
                    btn.Style["background-color"] = "";
                }
            }
        }
    }

    protected Literal activeStyleSheet;
    protected Literal litPUVersion;
    protected HiddenField hidRecordTime;
    protected Label id_Label_Title;
    protected Button id_btn_OK;
    protected Panel plControls;
}
