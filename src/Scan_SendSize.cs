/*
 * Builds the touch-panel page for choosing the scan send size. OnInit finds the UI session named
 * in the request, wraps it in a JobSettableProp and builds one AUTO button plus one button per
 * size from the "send-size" list, highlighting the current setting in blue. The two click handlers
 * then move the blue highlight, write the chosen raw value back through SetProp, and store the
 * button's display text in the session's send_size_lbl. Both handlers rely on OnInit having set
 * btnAuto, btns, prop and current_session earlier in the same request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;

using Helper;
using System.Collections.Generic;

public partial class Scan_SendSize : System.Web.UI.Page, IRequiresSessionState
{
    protected string timeOutPeriod = Helper.ConfigFileInfo.GetAppSettingString("TimeOutPeriod").ToString();
    protected string PUVersion = Helper.ConfigFileInfo.GetPUVersion();
    /// <summary>
    /// Stays null when no session matches the request's UISessionId; prop is then also null and no
    /// buttons are built.
    /// </summary>
    protected ScanUISession current_session = null;
    protected JobSettableProp prop = null;
    protected Button btnAuto;
    /// <summary>
    /// Indexed like the size list, so the slot of an AUTO entry stays null. This is why both click
    /// handlers skip null elements.
    /// </summary>
    protected Button[] btns;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Controls are built here, before postback data is processed, with the same IDs on every
    /// request, so ASP.NET can route a click to the handler of a recreated button.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        this.litPUVersion.Text = PUVersion;

        if (prop == null)
        {
            string sessionID = Util.GetSessionID(this.Request.Params["UISessionId"]);

            // An empty session store is reloaded before the lookup, so a session saved earlier can
            // still be found.
            if (ScanUISession.GetSessionCount() < 1)
            {
                ScanUISession.Load();
            }
            current_session = ScanUISession.Get(sessionID);

            if (current_session == null)
            {
                // Leaves before CreateControls, so the page renders with no size buttons.
                return;
            }
            prop = new JobSettableProp(current_session);
            activeStyleSheet.Text = String.Format("<link rel='stylesheet' type='text/css' href='../Css_mfp/{0}.css'>", current_session.css_file);
        }

        CreateControls();

        base.OnInit(e);
    }

    private void CreateControls()
    {
        string autoText = String.Empty;
        string manualText = String.Empty;

        autoText = Resources.ScanStrings.AUTO_STRING;
        manualText = Resources.ScanStrings.MANUAL_STRING;

        if (prop == null) return;

        string[] size_list = prop.GetPropList("send-size");
        if (size_list == null || size_list.Length < 1) return;

        // get current setting
        string curSetting = string.Empty;
        // curSetting holds the raw value, such as "AUTO" or an entry of size_list, and is compared
        // to pick the button to highlight.
        prop.GetProp("send-size", ref curSetting);


        if (this.btnAuto == null)
        {
            this.btnAuto = new Button();
            this.btnAuto.ToolTip = "AUTO";
            this.btnAuto.Text = autoText;
            this.btnAuto.ID = "id_btn_auto";
            this.btnAuto.CssClass = "btn_srcset";

            if (curSetting == "AUTO")
            {
                this.btnAuto.BackColor = System.Drawing.Color.Blue;
            }
            this.btnAuto.Click += new EventHandler(btnAuto_Click);
            this.plControls.Controls.Add(this.btnAuto);
            this.plControls.Controls.Add(new LiteralControl("<hr>"));
        }

        if (this.btns == null)
        {
            List<string> btnTxtList = new List<string>();
            foreach (string item in size_list) btnTxtList.Add(item);

            this.plControls.Controls.Add(new LiteralControl(String.Format("<p>{0}</p>", manualText)));
            this.btns = new Button[btnTxtList.Count];

            for (int index = 0; index < btnTxtList.Count; index++)
            {
                // AUTO already has its own button above, so its slot in btns is left null.
                if (String.Compare(btnTxtList[index], "AUTO", true) == 0) continue;

                // For an entry such as "B5_R", Remove trims it to "B5". When "B5" is not already
                // in the label list, the label key becomes "B5". When "A4" is already present,
                // "A4_R" keeps its own key.
                int _pos = size_list[index].IndexOf("_R");
                if (_pos != -1)
                {
                    string sizeName = size_list[index].Remove(_pos);
                    if (btnTxtList.IndexOf(sizeName) < 0)
                    {
                        btnTxtList[index] = sizeName;
                    }
                }
                
                this.btns[index] = new Button();
                // ToolTip keeps the untrimmed value, and SendSize_Click sends that value to the
                // device, so trimming changes only the displayed text.
                this.btns[index].ToolTip = size_list[index];
                this.btns[index].Text = prop.GetResourcePropVal("send-size", btnTxtList[index]);
                this.btns[index].ID = "id_btn_size_" + index;
                this.btns[index].CssClass = "btn_srcset";

                if (curSetting == size_list[index])
                {
                    this.btns[index].BackColor = System.Drawing.Color.Blue;
                }

                this.plControls.Controls.Add(this.btns[index]);
                this.btns[index].Click += new EventHandler(SendSize_Click);
            }
        }

    }

    private void SendSize_Click(object sender, EventArgs e)
    {
        //update to device
        this.btnAuto.BackColor = System.Drawing.Color.Empty;

        Button btnClicked = ((Button)sender);
        foreach (Button btnElem in this.btns)
        {
            if (btnElem != null)
            {
                // Comparing IDs leaves exactly the clicked button blue, because each ID carries
                // its list index.
                btnElem.BackColor = (btnClicked.ID == btnElem.ID ? System.Drawing.Color.Blue : System.Drawing.Color.Empty);
            }
        }

        if (this.prop != null)
        {
            //update
            prop.SetProp("send-size", btnClicked.ToolTip);
        }

        //send size short description to session (general setting)
        if (this.current_session != null)
        {
            // Stores the localized display text rather than the raw value.
            this.current_session.send_size_lbl = btnClicked.Text;
        }
    }

    private void btnAuto_Click(object sender, EventArgs e)
    {
        //update to device

        this.btnAuto.BackColor = System.Drawing.Color.Blue;

        foreach (Button btnElem in this.btns)
        {
            if (btnElem != null)
            {
                btnElem.BackColor = System.Drawing.Color.Empty;
            }
        }

        if (this.prop != null)
        {
            // set "AUTO"
            prop.SetProp("send-size", "AUTO");
        }

        // update send-size label
        if (this.current_session != null)
        {
            //update label "Auto"
            this.current_session.send_size_lbl = this.btnAuto.Text;
        }

    }


}
