/*
 * Builds a scanner exposure settings page in ASP.NET: auto or manual exposure, a manual level
 * list, exposure-mode image buttons and a moiré reduction checkbox. OnInit gets a JobSettableProp
 * for the UI session named in the request, reads the stored settings, and builds all controls
 * dynamically inside plControls. Building them during init lets ASP.NET restore their posted state
 * and raise their events on postback. The event handlers write each choice back through
 * prop.SetProp and move the blue highlight to the selected option. The OK button returns to
 * Main.aspx.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Helper;
using System.Security.Cryptography;

public partial class Scan_ExposureSetting : System.Web.UI.Page
{
    /// <summary>
    /// Reads and writes job settings for the current UI session. It stays null when no matching
    /// session is found.
    /// </summary>
    protected Helper.JobSettableProp prop;
    protected Button btnAuto;
    protected Button btnManual;
    protected DropDownList ddList;
    protected ImageButton[] btnExposureMode;
    protected CheckBox chkMoire;
    protected Button btn_OK;
    /// <summary>
    /// True when the stored exposure-level is "0". CreateLevelList reads it to disable the list,
    /// and CreateExposureModeButtons reads it to choose which argument to pass.
    /// </summary>
    private bool fAuto;

    /// <summary>
    /// Both values are read from configuration each time the page object is constructed.
    /// </summary>
    protected String timeOutPeriod = Helper.ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected String PUVersion = Helper.ConfigFileInfo.GetPUVersion();
    protected string str_exposure_auto = string.Empty;
    protected string str_exposure_manual = string.Empty;
    protected string str_moire_label = string.Empty;
    protected string str_exposure = string.Empty;
    protected string str_exposure_mode = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void OnInit(EventArgs e)
    {
        this.litPUVersion.Text = PUVersion;
        this.id_Label_Title.Text = Resources.ScanStrings.MAIN_BTN_EXPOSURE_MODE;
        str_exposure_auto = Resources.ScanStrings.AUTO_STRING;
        str_exposure_manual = Resources.ScanStrings.MANUAL_STRING;
        str_moire_label = Resources.ScanStrings.MOIRE_REDUCTION_LABEL;
        str_exposure = Resources.ScanStrings.MAIN_BTN_EXPOSURE_MODE;
        str_exposure_mode = Resources.ScanStrings.EXPOSURE_MODE;

        // The session ID comes from the UISessionId request parameter. The session store is loaded
        // first if it holds no sessions yet.
        if (prop == null)
        {
            string uiSessionID = Util.GetSessionID(Request.Params["UISessionId"]);
            if (ScanUISession.GetSessionCount() < 1)
            {
                ScanUISession.Load();
            }
            Helper.ScanUISession session = ScanUISession.Get(uiSessionID);
            if (session == null)
            {
                // An unknown session returns here, before any controls are built and before
                // base.OnInit runs.
                return;
            }
            prop = new JobSettableProp(session);
            // Each session can choose its own stylesheet from Css_mfp.
            activeStyleSheet.Text = String.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", session.css_file);
        }

        if (prop != null)
        {
            string level = string.Empty;
            prop.GetProp("exposure-level", ref level);
            // Only the exact string "0" means auto. Any other value, including an empty one, is
            // treated as manual.
            if (level == "0")
            {
                fAuto = true;
            }
            else
            {
                fAuto = false;
            }
        }

        // The creation order fixes the markup: first the auto button and a rule, then a left div
        // with the manual button and level list, then a right div with the mode buttons and the
        // checkbox.
        CreateAutoButton();
        LiteralControl lc = new LiteralControl("<div>");
        plControls.Controls.Add(lc);
        lc = new LiteralControl("<div id=id_div_exp_left>");
        plControls.Controls.Add(lc);
        CreateManualButton();
        lc = new LiteralControl("<br />");
        plControls.Controls.Add(lc);
        CreateLevelList();
        lc = new LiteralControl("</div>");
        plControls.Controls.Add(lc);
        lc = new LiteralControl("<div id=id_div_exp_right>");
        plControls.Controls.Add(lc);
        CreateExposureModeButtons();
        CreateMoireCheckBox();
        lc = new LiteralControl("</div>");
        plControls.Controls.Add(lc);
        lc = new LiteralControl("</div>");
        plControls.Controls.Add(lc);

        base.OnInit(e);
    }

    /// <summary>
    /// Handles the OK, auto and manual buttons, told apart by their control IDs. Other IDs are
    /// ignored.
    /// </summary>
    protected void Button_Click(Object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        if (btn == null)
        {
            return;
        }
        switch (btn.ID)
        {
            case "id_btn_OK":
                Response.Redirect("Main.aspx");
                break;
            case "id_exposure_auto":
                fAuto = true;
                if (prop != null)
                {
                    // Auto is stored as level "0", the same value OnInit and the Create methods
                    // check for.
                    prop.SetProp("exposure-level", "0");
                }
                if (ddList != null)
                {
                    ddList.Enabled = false;
                }
                if (btnAuto != null)
                {
                    btnAuto.Style["background-color"] = "Blue";
                }
                if (btnManual != null)
                {
                    btnManual.Style["background-color"] = "";
                }
                break;
            case "id_exposure_manual":
                fAuto = false;
                if (ddList != null)
                {
                    ddList.Enabled = true;
                    if (prop != null)
                    {
                        // Manual stores the list's current text. The list never contains 0, so
                        // this value always reads back as manual.
                        prop.SetProp("exposure-level", ddList.SelectedItem.Text);
                    }
                }
                if (btnAuto != null)
                {
                    btnAuto.Style["background-color"] = "";
                }
                if (btnManual != null)
                {
                    btnManual.Style["background-color"] = "Blue";
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Changes are ignored while the list is disabled, which is what auto mode does to it.
    /// </summary>
    private void LevelList_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList LevelList = (DropDownList)sender;
        if (LevelList == null)
        {
            return;
        }
        if (LevelList.Enabled == false)
        {
            return;
        }
        // ListItem.ToString returns the item's text, so this stores the same string that
        // Button_Click stores.
        string slevel = LevelList.Items[LevelList.SelectedIndex].ToString();
        if (prop != null)
        {
            prop.SetProp("exposure-level", slevel);
        }
    }

    private void MoireCheckBoxCheckedChanged(Object sender, EventArgs e)
    {
        CheckBox chk = (CheckBox)sender;
        if (chk == null)
        {
            return;
        }
        if (prop == null)
        {
            return;
        }
        if (chk.Checked)
        {
            prop.SetProp("moire-reduction", "true");
        }
        else
        {
            prop.SetProp("moire-reduction", "false");
        }
    }

    /// <summary>
    /// The null guard means the button is created only once per page instance. It starts
    /// highlighted only when the stored level is "0".
    /// </summary>
    private void CreateAutoButton()
    {
        if (btnAuto != null)
        {
            return;
        }
        string exposurelevel = string.Empty;
        if (prop != null)
        {
            prop.GetProp("exposure-level", ref exposurelevel);
        }


        btnAuto = new Button();
        btnAuto.Text = str_exposure_auto;
        btnAuto.ID = "id_exposure_auto";

        if (exposurelevel == "0")
        {
            btnAuto.Style["background-color"] = "Blue";
        }
        plControls.Controls.Add(btnAuto);
        btnAuto.Click += new EventHandler(Button_Click);

        LiteralControl lc = new LiteralControl("<hr>");
        plControls.Controls.Add(lc);
    }

    private void CreateManualButton()
    {
        if (btnManual != null)
        {
            return;
        }
        string exposurelevel = string.Empty;
        if (prop != null)
        {
            prop.GetProp("exposure-level", ref exposurelevel);
        }
        btnManual = new Button();
        btnManual.Text = str_exposure_manual;
        btnManual.ID = "id_exposure_manual";

        // Manual is highlighted for every level other than "0", including an empty one.
        if (exposurelevel != "0")
        {
            btnManual.Style["background-color"] = "Blue";
        }

        plControls.Controls.Add(btnManual);
        btnManual.Click += new EventHandler(Button_Click);
    }

    private void CreateLevelList()
    {
        if (ddList != null)
        {
            return;
        }
        ddList = new DropDownList();
        ddList.ID = "id_level_list";

        String keyword = String.Empty;
        // The level range comes from the property's limits. For example, min -2 and max 2 give the
        // items -2, -1, 1, 2; 0 is skipped because it stands for auto. If min is greater than max,
        // the list is empty.
        int iMax = prop.GetPropMax("exposure-level", ref keyword);
        int iMin = prop.GetPropMin("exposure-level", ref keyword);

        for (int i = iMin; i <= iMax; i++)
        {
            if (i != 0)
            {
                ddList.Items.Add(i.ToString());
            }
        }
        // AutoPostBack makes a new selection post back at once, so LevelList_SelectedIndexChanged
        // runs without pressing OK.
        ddList.AutoPostBack = true;
        if (fAuto == true)
        {
            ddList.Enabled = false;
        }
        string value = string.Empty;
        if (prop != null)
        {
            prop.GetProp("exposure-level", ref value);
            ddList.SelectedValue = value;

        }

        plControls.Controls.Add(ddList);
        // The handler is attached on every request because the list is rebuilt on every request.
        ddList.SelectedIndexChanged += new EventHandler(LevelList_SelectedIndexChanged);
    }

    private void CreateMoireCheckBox()
    {
        if (chkMoire != null)
        {
            return;
        }

        string Value = string.Empty;
        // When the property has no value, no checkbox is created and the moiré option is not
        // shown.
        prop.GetProp("moire-reduction", ref Value);
        if (string.IsNullOrEmpty(Value))
        {
            return;
        }

        chkMoire = new CheckBox();
        chkMoire.ID = "id_check_moire";
        chkMoire.Text = str_moire_label;

        plControls.Controls.Add(chkMoire);

        chkMoire.CheckedChanged +=
            new EventHandler(MoireCheckBoxCheckedChanged);

        if (prop != null)
        {
            // Any value other than "true" or "false" leaves the checkbox unchecked.
            prop.GetProp("moire-reduction", ref Value);
            switch (Value)
            {
                case "false":
                    chkMoire.Checked = false;
                    break;
                case "true":
                    chkMoire.Checked = true;
                    break;
                default:
                    break;
            }
        }
    }

    private void CreateExposureModeButtons()
    {
        if (prop == null)
        {
            return;
        }
        if (this.btnExposureMode != null)
        {
            return;
        }
        string key = string.Empty;
        int iCount = 0;
        // The return value is used as the number of modes and sets the array size. The loop below
        // fetches each key again by its index.
        iCount = prop.GetPropList("exposure-mode", ref key, 0);
        if (iCount < 1)
        {
            return;
        }

        LiteralControl lc = new LiteralControl(str_exposure_mode + "<br />");
        plControls.Controls.Add(lc);

        string value = string.Empty;
        prop.GetProp("exposure-mode", ref value);

        // Passes "0" for auto and "1" for manual. The return value is not used.
        Global.GetExposureSettingData(fAuto == true ? "0" : "1");

        this.btnExposureMode = new ImageButton[iCount];
        for (int i = 0; i < iCount; i++)
        {
            key = string.Empty;
            prop.GetPropList("exposure-mode", ref key, i);
            string path = Server.MapPath("../Images_mfp/" + key + ".png");
            // A missing image stops the loop, so that mode and all later ones get no button. Their
            // array slots stay null, and ExposureModeButton_Click skips null slots.
            if (File.Exists(path) == false) return;

            this.btnExposureMode[i] = new ImageButton();
            // The mode key is kept in ToolTip, and ExposureModeButton_Click writes it back as the
            // chosen mode.
            this.btnExposureMode[i].ToolTip = key;
            this.btnExposureMode[i].AlternateText =
                prop.GetResourcePropVal("exposure-mode", key);
            // Index-based IDs match across postbacks as long as the mode list and the images stay
            // the same. This lets the click handler find the clicked button.
            this.btnExposureMode[i].ID = "id_mode_btn_" + i.ToString();
            this.btnExposureMode[i].CssClass = "btn_expmode_set";
            this.btnExposureMode[i].BorderStyle = BorderStyle.Double;
            this.btnExposureMode[i].BorderWidth = 3;
            this.btnExposureMode[i].ImageUrl = ("../Images_mfp/" + key + ".png");

            // The button whose key equals the stored exposure-mode starts highlighted.
            if (value == key)
            {
                this.btnExposureMode[i].Style["background-color"] = "Blue";
            }

            plControls.Controls.Add(this.btnExposureMode[i]);
            this.btnExposureMode[i].Click += new ImageClickEventHandler(ExposureModeButton_Click);
            String modeLabel = prop.GetResourcePropVal("exposure-mode", key) + "<br />";
            lc = new LiteralControl(modeLabel);
            plControls.Controls.Add(lc);
        }
    }

    /// <summary>
    /// Compares by ID, highlights the clicked button, clears the highlight on the others and stores
    /// the clicked mode's key.
    /// </summary>
    private void ExposureModeButton_Click(Object sender, ImageClickEventArgs e)
    {
        ImageButton btn = (ImageButton)sender;
        if (btn == null)
        {
            return;
        }

        foreach (ImageButton bt in this.btnExposureMode)
        {
            if (bt != null)
            {
                if (btn.ID == bt.ID)
                {
                    bt.Style["background-color"] = "Blue";
                    if (prop != null)
                    {
                        prop.SetProp("exposure-mode", btn.ToolTip);
                    }
                }
                else
                {
                    bt.Style["background-color"] = "";
                }
            }
        }
    }
}
