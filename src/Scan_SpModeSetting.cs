/*
 * Builds a page of toggle buttons, one for each value of the "special-mode" job property other
 * than the none value, and saves the user's multi-selection back to that property. OnInit finds
 * the UI session named in the request and wraps it in a JobSettableProp. CreateControls then adds
 * the buttons, and Button_Click updates the selection stored in that property. Selected modes are
 * shown with a blue background.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Helper;
using System.Collections.Generic;
using System.Web.Profile;

public class Scan_SpModeSetting : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected DefaultProfile Profile
    {
        get
        { return (DefaultProfile)this.Context.Profile; }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    protected const string strSpModeProp = "special-mode";

    protected System.String timeOutPeriod = ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected System.Web.UI.WebControls.Literal activeStyleSheet;
    protected System.Web.UI.WebControls.Literal litPUVersion;
    protected System.String PUVersion = ConfigFileInfo.GetPUVersion();
    protected HiddenField hidRecordTime;

    protected Label id_Label_Title;
    protected Button id_btn_OK;
    protected Panel plControls;    
    protected HtmlForm spmode_form;

    /// <summary>
    /// Stays null when no UI session is found, and then CreateControls adds nothing.
    /// </summary>
    protected JobSettableProp prop = null;
    /// <summary>
    /// Holds the last button created, and a non-null value stops CreateControls from adding the
    /// buttons a second time.
    /// </summary>
    protected Button btn = null;

    /// <summary>
    /// Filled by the index-0 GetPropList call in CreateControls, so Button_Click depends on the
    /// controls having been built first.
    /// </summary>
    protected string strNoneVal;
    protected string strJobBuildVal;
    protected string strJobBuildMixedSourceVal;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected override void OnInit(EventArgs e)
    {
        litPUVersion.Text = PUVersion;
        id_Label_Title.Text = Resources.ScanStrings.SPECIAL_MODE_SETTING_LABEL;

        if (this.prop == null)
        {
            string strSessionID = Helper.Util.GetSessionID(Request.Params["UISessionId"]);
            // Loads the session store only when it is empty.
            if (ScanUISession.GetSessionCount() < 1)
                ScanUISession.Load();
            Helper.ScanUISession uiSession = Helper.ScanUISession.Get(strSessionID);
            if (uiSession == null)
                return;
            this.prop = new JobSettableProp(uiSession);
            activeStyleSheet.Text = string.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", uiSession.css_file);
        }

        // Dynamic buttons are created during init so they are rebuilt on every postback and their
        // Click events can still fire.
        CreateControls();
        base.OnInit(e);
    }

    protected void btn_OK_Click(object sender, EventArgs e)
    {
        Response.Redirect("Main.aspx");
    }

    private void CreateControls()
    {
        if (this.prop == null)
            return;

        if (btn != null)
            return;
        
        // Returns the number of list entries and writes entry 0 into strNoneVal, so the first
        // listed value serves as the none value.
        int length = this.prop.GetPropList(strSpModeProp, ref strNoneVal, 0);
        if (length < 1)
            return;

        List<string> selectedModes = this.prop.GetMultiPropVal(strSpModeProp);
        for (int i = 0; i < length; i++)
        {
            string strMode = string.Empty;
            this.prop.GetPropList(strSpModeProp, ref strMode, i);

            // The case-insensitive match skips the none entry. IDs use the list index, so they
            // stay stable across requests: with none at index 0, the first button is
            // id_btn_spmode_1.
            if (string.Compare(strMode, this.strNoneVal, true) != 0)
            {
                this.btn = new System.Web.UI.WebControls.Button();
                this.btn.Text = this.prop.GetResourcePropVal(strSpModeProp, strMode);
                // The raw mode value is kept in ToolTip so that Button_Click can read it back.
                this.btn.ToolTip = strMode;
                this.btn.ID = "id_btn_spmode_" + i.ToString();
                this.btn.CssClass = "btn_spmode_set";
                this.plControls.Controls.Add(this.btn);
                this.btn.Click += new EventHandler(Button_Click);
                this.plControls.Controls.Add(new LiteralControl("<br />"));

                if (selectedModes.Contains(strMode))
                {
                    this.btn.Style["background-color"] = "Blue";
                }
            }
        }
    }

    protected void Button_Click(object sender, EventArgs e)
    {
        // The limit comes from the app setting first, then from the property's max occurs, and is
        // otherwise 0; int.Parse throws on a non-numeric value.
        string strSelectedMax = ConfigurationManager.AppSettings.Get("SpModeSelectedMax");
        int SelectedMax = 0;
        if (strSelectedMax != null)
        {
            SelectedMax = int.Parse(strSelectedMax);
        }
        else
        { 
            strSelectedMax = this.prop.GetPropMaxOccurs(strSpModeProp);
            if (strSelectedMax != null)
            {
                SelectedMax = int.Parse(strSelectedMax);
            }
        }

        string clickedMode = ((Button)sender).ToolTip;
        List<string> selectedModes = this.prop.GetMultiPropVal(strSpModeProp);

        if (selectedModes.Contains(clickedMode))
        {
            ((Button)sender).Style["background-color"] = string.Empty;
            selectedModes.Remove(clickedMode);

            // The selection is never left empty, because the none value takes the place of the
            // last removed mode.
            if (selectedModes.Count == 0)
            {
                selectedModes.Add(this.strNoneVal);
            }
        }
        else 
        {
            // With SelectedMax 2 and [A,B] selected, clicking C does nothing. With [none]
            // selected, an add is allowed even when the limit is 0, and none is then removed.
            if ((selectedModes.Count < SelectedMax) || (selectedModes.Contains(this.strNoneVal)))
            {
                ((Button)sender).Style["background-color"] = "Blue";
                selectedModes.Add(clickedMode);

                if (selectedModes.Contains(this.strNoneVal))
                {
                    selectedModes.Remove(this.strNoneVal);
                }
            }
        }

        // sorted by original sequence
        List<string> orderedModes = new List<string>();
        // Rebuilds the selection in the property's list order, whatever order the modes were
        // clicked in.
        string[] listedModes = this.prop.GetPropList(strSpModeProp);
        foreach (string listedMode in listedModes)
        {
            if (selectedModes.Contains(listedMode))
            {
                orderedModes.Add(listedMode);
            }
        }

        this.prop.SetMultiProp(strSpModeProp, orderedModes);
    }
}
