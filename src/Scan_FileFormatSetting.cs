/*
 * Builds a settings page where the user picks a file format and a compression mode from generated
 * buttons and can enter a PDF encryption password. Each choice is written into a job property set
 * bound to the caller's scan UI session. Page_Load finds that session from the UISessionId request
 * parameter, wraps it in a JobSettableProp held in prop, and then adds the format buttons,
 * compression buttons and password box to plControls in that order. The click and text-changed
 * handlers write through the same prop, so they rely on Page_Load having built it during the same
 * request. The OK button redirects to Main.aspx.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Scan_FileFormatSetting : Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.WebControls.Literal activeStyleSheet;
    protected System.Web.UI.WebControls.Literal litPUVersion;
    protected System.Web.UI.WebControls.HiddenField hidRecordTime;
    protected System.Web.UI.WebControls.Label id_Label_Title;
    protected System.Web.UI.WebControls.Button id_btn_OK;
    protected System.Web.UI.WebControls.Panel plControls;
    protected global::System.Web.UI.HtmlControls.HtmlForm fileformat_form;
    /// <summary>
    /// Property set built from the resolved session. It stays null when no session is found, and
    /// the button builders then add nothing.
    /// </summary>
    protected global::Helper.JobSettableProp prop;
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// Format buttons in the same order as the property's value list. The click handler walks this
    /// array to highlight the pressed button and clear the others.
    /// </summary>
    protected Button[] file_btns;
    
    protected Button[] comp_btns;
    
    protected TextBox encpdfpass_tbox;
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    protected string timeOutPeriod = Helper.ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    
    protected string PUVersion = Helper.ConfigFileInfo.GetPUVersion();
    
    protected string str_format_label = string.Empty;
    
    protected string str_compression_label = string.Empty;
    
    protected string str_pdf_password_label = string.Empty;
    
    protected void Page_Load(object sender, System.EventArgs e) {
        litPUVersion.Text = this.PUVersion;
        // Each label is filled from resources only while it is still empty, so text assigned
        // earlier is kept.
        if (string.IsNullOrEmpty(this.id_Label_Title.Text))
        {
            this.id_Label_Title.Text = global::Resources.ScanStrings.FILE_FORMAT_SETTING_LABEL;
        }
        if (string.IsNullOrEmpty(str_format_label))
        {
            str_format_label = global::Resources.ScanStrings.FILE_FORMAT_LABEL;
        }
        if (string.IsNullOrEmpty(str_compression_label))
        {
            str_compression_label = global::Resources.ScanStrings.FILE_COMP_LABEL;
        }
        if (string.IsNullOrEmpty(str_pdf_password_label))
        {
            str_pdf_password_label = global::Resources.ScanStrings.FILE_ENCRYPT_PDF_PASS_LABEL;
        }

        if (prop == null)
        {
            string sessionId = Helper.Util.GetSessionID(Request.Params["UISessionId"]);
            // An empty session store is loaded before the lookup. If no session matches the ID,
            // the method returns before any controls are added, so the page shows only its static
            // markup.
            if (Helper.ScanUISession.GetSessionCount() < 1)
            {
                Helper.ScanUISession.Load();
            }
            Helper.ScanUISession session = Helper.ScanUISession.Get(sessionId);
            if (session == null)
            {
                return;
            }
            prop = new Helper.JobSettableProp(session);
            // The session's css_file value names the stylesheet under ../Css_mfp.
            this.activeStyleSheet.Text = string.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", session.css_file);
        }
        // These controls are rebuilt with the same IDs on every request, including postbacks.
        // Building them during Load lets ASP.NET match posted values to them and raise their Click
        // and TextChanged events afterward.
        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("<div>"));
        CreateFileBtns();
        CreateCompressionBtns();
        CreateEncryptPDFPassInput();
        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("</div>"));
    }
    
    protected override void OnInit(EventArgs e) {
        base.OnInit(e);
    }
    
    protected void Btn_OK_Click(object sender, EventArgs e)
    {
        Response.Redirect("Main.aspx");
    }

    private void CreateEncryptPDFPassInput()
    {
        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("<div id=id_div_encpdfpass><br />" +
                "<br />" + str_pdf_password_label + "<br />"));

        // With a fixed ID, the posted value maps back to this box. Password mode keeps the typed
        // text out of the rendered page, and MaxLength limits browser input to 32 characters.
        encpdfpass_tbox = new TextBox();
        encpdfpass_tbox.TextMode = TextBoxMode.Password;
        encpdfpass_tbox.MaxLength = 32;
        encpdfpass_tbox.ID = "id_inp_encpdfpass";
        encpdfpass_tbox.TextChanged += new EventHandler(this.encpdfpass_TextChanged);
        this.plControls.Controls.Add(encpdfpass_tbox);

        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("</div>"));
    }

    private void CreateFileBtns() {
        if (prop == null) {
            return;
        }
        // Prevents the group from being built twice within one request.
        if (file_btns != null) {
            return;
        }
        int formatCount = 0;
        string valueStr = string.Empty;

        // With index 0 this call returns the number of allowed values. The loop then calls it once
        // per index to fetch each value into valueStr. For example, a count of 3 yields
        // id_format_btn_0 through id_format_btn_2.
        formatCount = prop.GetPropList("file-format", ref valueStr, 0);
        if (formatCount < 1) {
            return;
        }

        string curFormat = string.Empty;
        // The button whose value equals this current setting is painted blue.
        prop.GetProp("file-format", ref curFormat);

        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("<div id=id_div_format>" + str_format_label + "<br />"));
        file_btns = new Button[formatCount];
        for (int i = 0; i < formatCount; ++i) {
            valueStr = string.Empty;
            prop.GetPropList("file-format", ref valueStr, i);
            file_btns[i] = new Button();
            // ToolTip holds the raw property value that the click handler writes back. Text holds
            // the resource label shown to the user.
            file_btns[i].ToolTip = valueStr;
            file_btns[i].Text = prop.GetResourcePropVal("file-format", valueStr);
            // IDs come from list positions, so a postback reaches the intended button only if the
            // list keeps the same order and count.
            file_btns[i].ID = "id_format_btn_" + i;
            file_btns[i].CssClass = "btn_format_set";
            if (valueStr == curFormat)
            {
                file_btns[i].Style["background-color"] = "Blue";
            }
            this.plControls.Controls.Add(file_btns[i]);
            file_btns[i].Click += new EventHandler(FileFormatBtn_Click);
            this.plControls.Controls.Add(new System.Web.UI.LiteralControl("<br />"));
        }

        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("</div>"));
    }

    /// <summary>
    /// Compares control IDs to find the pressed button, paints it blue and stores its ToolTip value
    /// as file-format. All other buttons lose their background color.
    /// </summary>
    private void FileFormatBtn_Click(object sender, System.EventArgs e) {
        Button btn = (Button)sender;
        if (btn == null) {
            return;
        }
        foreach (Button fileBtn in file_btns) {
            if (fileBtn != null) {
                if (fileBtn.ID == btn.ID) {
                    fileBtn.Style["background-color"] = "Blue";
                    prop.SetProp("file-format", btn.ToolTip);
                }
                else
                {
                    fileBtn.Style["background-color"] = "";
                }
            }
        }
    }

    /// <summary>
    /// Builds the compression group the same way as the format group, using the "compression"
    /// property, its own array and the id_comp_btn_ prefix.
    /// </summary>
    private void CreateCompressionBtns() {
        if (prop == null) {
            return;
        }
        if (comp_btns != null) {
            return;
        }
        int compressionCount = 0;
        string valueStr = string.Empty;

        compressionCount = prop.GetPropList("compression", ref valueStr, 0);
        if (compressionCount < 1) {
            return;
        }

        string curCompression = string.Empty;
        prop.GetProp("compression", ref curCompression);

        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("<div id=id_div_compression>" + str_compression_label + "<br />"));
        comp_btns = new Button[compressionCount];
        for (int i = 0; i < compressionCount; ++i) {
            valueStr = string.Empty;
            prop.GetPropList("compression", ref valueStr, i);
            comp_btns[i] = new Button();
            comp_btns[i].ToolTip = valueStr;
            comp_btns[i].Text = prop.GetResourcePropVal("compression", valueStr);
            comp_btns[i].ID = "id_comp_btn_" + i;
            comp_btns[i].CssClass = "btn_compression_set";
            if (curCompression == valueStr)
            {
                comp_btns[i].Style["background-color"] = "Blue";
            }
            this.plControls.Controls.Add(comp_btns[i]);
            comp_btns[i].Click += new EventHandler(CompressionFormatBtn_Click);
            this.plControls.Controls.Add(new System.Web.UI.LiteralControl("<br />"));
        }
        this.plControls.Controls.Add(new System.Web.UI.LiteralControl("</div>"));
    }

    /// <summary>
    /// Sets compression from the pressed button's ToolTip and moves the blue highlight to that
    /// button.
    /// </summary>
    private void CompressionFormatBtn_Click(object sender, System.EventArgs e) {
        Button btn = (Button)sender;
        if (btn == null) {
            return;
        }
        foreach (Button compBtn in comp_btns) {
            if (compBtn != null) {
                if (compBtn.ID == btn.ID) {
                    compBtn.Style["background-color"] = "Blue";
                    prop.SetProp("compression", btn.ToolTip);
                }
                else
                {
                    compBtn.Style["background-color"] = "";
                }
            }
        }
    }

    /// <summary>
    /// Raised during postback processing after Load. It stores the box's text unchanged as the
    /// pdf-password property through prop.
    /// </summary>
    protected void encpdfpass_TextChanged(object sender, System.EventArgs e)
    {
        prop.SetProp("pdf-password", encpdfpass_tbox.Text);
    }
}
