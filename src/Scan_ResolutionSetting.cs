/*
 * Builds a resolution picker page whose buttons come from the scan job settings of the session
 * named by the UISessionId request parameter. OnInit loads that session, wraps it in a
 * JobSettableProp and then creates one button per "resolution" option, marking the current value
 * blue. A click stores that button's option as the new resolution and moves the highlight, and OK
 * redirects to Main.aspx.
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

public class Scan_ResolutionSetting : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected string timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected string PUVersion = ConfigFileInfo.GetPUVersion();

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
   
    }

    protected override void OnInit(EventArgs e)
    {
        litPUVersion.Text = PUVersion;//PU version

        id_Label_Title.Text = ScanStrings.DPI_SETTING_LABEL;

        // prop starts null on each new page instance, so the session lookup runs on every request.
        if (prop == null)
        {
            string sessionId = Util.GetSessionID(Request.Params["UISessionId"]);
            // The session store is loaded only while it holds no sessions.
            if (ScanUISession.GetSessionCount() < 1)
            {
                ScanUISession.Load();
            }

            ScanUISession session = ScanUISession.Get(sessionId);
            if (session == null)
            {
                // Without a matching session, prop stays null and CreateControls builds nothing.
                return;
            }

            prop = new JobSettableProp(session);
            activeStyleSheet.Text = string.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", session.css_file);
        }

        // Buttons are rebuilt here on every request so that they exist when ASP.NET raises their
        // postback Click events.
        CreateControls();

        base.OnInit(e);
    }

    protected void btn_OK_Click(object sender, EventArgs e)
    {
        Response.Redirect("Main.aspx");
    }

    #region privatefunction
    private void CreateControls()
    {
        if (prop == null)
        {
            return;
        }

        if (btns != null)
        {
            return;
        }

        int optionCount;
        string name = string.Empty;
        // The call returns the number of options and writes the option at index 0 into name; below
        // 1 no buttons are made.
        optionCount = prop.GetPropList("resolution", ref name, 0);
        if (optionCount < 1)
        {
            return;
        }

        string currvalue = string.Empty;
        prop.GetProp("resolution", ref currvalue);

        btns = new Button[optionCount];
        for (int index = 0; index < optionCount; index++)
        {
            // name is cleared before each call so that no earlier option's value carries over.
            name = string.Empty;
            prop.GetPropList("resolution", ref name, index);
            btns[index] = new Button();
            // The ToolTip holds the raw option value that Button_Click writes back, while Text
            // shows its resource string.
            btns[index].ToolTip = name;
            btns[index].Text = prop.GetResourcePropVal("resolution", name);
            // IDs depend only on the index, so the same option list gives the same IDs after a
            // postback.
            btns[index].ID = "id_btn_" + index.ToString();
            btns[index].CssClass = "btn_dpi_set";
            if (currvalue == name)
            {
                btns[index].Style["background-color"] = "Blue";
            }
            plControls.Controls.Add(btns[index]);
            btns[index].Click += new EventHandler(Button_Click);
            plControls.Controls.Add(new LiteralControl("<br />"));

        }

    }

    protected void Button_Click(object sender, EventArgs e)
    {
        Button cur_btn = (Button)sender;
        if (cur_btn == null)
        {
            return;
        }

        // With three buttons, clicking id_btn_1 turns it blue, sets resolution to its ToolTip and
        // clears the colour of id_btn_0 and id_btn_2.
        foreach (Button btn in btns)
        {
            if (btn != null)
            {
                if (btn.ID == cur_btn.ID)
                {
                    btn.Style["background-color"] = "Blue";
                    prop.SetProp("resolution", cur_btn.ToolTip);
                }
                else
                {
                    btn.Style["background-color"] = "";
                }
            }
        }


    }

    #endregion

    #region Controls

    protected Literal activeStyleSheet;
    protected Literal litPUVersion;
    protected HiddenField hidRecordTime;
    protected Label id_Label_Title;
    protected Button id_btn_OK;
    protected Panel plControls;
    protected HtmlForm resolution_form;

    protected Helper.JobSettableProp prop = null;
    /// <summary>
    /// Holds the buttons from CreateControls, one per resolution option, in option-index order.
    /// </summary>
    protected Button[] btns = null;

    #endregion
} 
