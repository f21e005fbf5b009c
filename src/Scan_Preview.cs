/*
 * Shows one button for each allowed value of the job property "preview" and lets the user pick
 * one. During OnInit the page finds the scan UI session named by the request's UISessionId,
 * loading the sessions first if none are held. It wraps that session in a JobSettableProp, links
 * the session's stylesheet and builds the buttons into plControls. A click saves the chosen value
 * through SetProp and highlights it, and OK redirects to Main.aspx.
 */
using Helper;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public class Scan_Preview : System.Web.UI.Page
{
    protected Literal activeStyleSheet;
    protected Literal litPUVersion;
    protected HiddenField hidRecordTime;
    protected Label id_Label_Title;
    protected Button id_btn_OK;
    protected Panel plControls;
    protected HtmlForm preview_form;
    /// <summary>
    /// Null until OnInit finds a session; while it is null, no buttons are built.
    /// </summary>
    protected JobSettableProp prop;
    protected Button[] btns;

    protected string timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected string PUVersion = ConfigFileInfo.GetPUVersion();

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Building the buttons here, before base.OnInit, recreates them on every request with the same
    /// IDs, so a postback can route their clicks to Button_Click.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        this.litPUVersion.Text = PUVersion;
        id_Label_Title.Text = Resources.ScanStrings.PREVIEW_LABEL; 

        if (prop == null)
        {
            string sessionId = Util.GetSessionID(Request.Params["UISessionId"]); //MFPへのセッションID取得
            if (ScanUISession.GetSessionCount() < 1)
            {
                ScanUISession.Load();
            }
            ScanUISession session = ScanUISession.Get(sessionId);
            if (session == null)
            {
                // With no matching session the method returns at once, so no stylesheet link or
                // buttons are added.
                return;
            }
            prop = new JobSettableProp(session);
            this.activeStyleSheet.Text = String.Format(
                "<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>",
                session.css_file);
        }

        CreateControls();

        base.OnInit(e);
    }

    protected void btn_OK_Click(object sender, EventArgs e)
    {
        Response.Redirect("Main.aspx");
    }

    private void CreateControls()
    {
        if (prop == null)
        {
            return;
        }

        if (btns != null)//二度書きしない
        {
            return;
        }
        int valueCount;
        string val = string.Empty;
        // The returned count drives the loop below; if it is below 1, no buttons are made.
        valueCount = prop.GetPropList("preview", ref val, 0);
        if (valueCount < 1)
        {
            return;
        }

        string cur = string.Empty;
        this.prop.GetProp("preview", ref cur);

        btns = new Button[valueCount];
        for (int i = 0; i < valueCount; i++)
        {
            val = string.Empty;
            prop.GetPropList("preview", ref val, i);

            btns[i] = new Button();
            btns[i].ToolTip = val;
            btns[i].Text = prop.GetResourcePropVal("preview", val);
            // IDs follow the value's index, e.g. the third value gets id_btn_preview_2.
            btns[i].ID = "id_btn_preview_" + i.ToString();
            btns[i].CssClass = "btn_preview_set";
            if (cur == val)
            {
                // If the values are A and B and cur is B, only the second button starts blue.
                btns[i].Style["background-color"] = "Blue";
            }
            this.plControls.Controls.Add(btns[i]);
            btns[i].Click += new EventHandler(Button_Click);
            this.plControls.Controls.Add(new LiteralControl("<br />"));
        }
    }
    protected void Button_Click(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        if (button == null)
        {
            return;
        }

        // ToolTip holds the raw value and Text holds the localized label, so ToolTip is what gets
        // saved; the other buttons lose their highlight.
        foreach (Button btn in btns)
        {
            if (btn != null)
            {
                if (btn.ID == button.ID)
                {
                    btn.Style["background-color"] = "Blue";
                    prop.SetProp("preview", button.ToolTip);
                }
                else
                {
                    btn.Style["background-color"] = "";
                }
            }
        }
    }

}
