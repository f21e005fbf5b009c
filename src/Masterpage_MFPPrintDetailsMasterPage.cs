/*
 * A master page that lays out list-header, body and footer placeholders inside a form and table.
 * Its constructor stores the result of Helper.ConfigFileInfo.GetPUVersion in the public PUVersion
 * field, so the value is set before Page_Load runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;

public class Masterpage_MFPPrintDetailsMasterPage : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder cphlisthead;
    protected HtmlTableCell leftTd;
    protected ContentPlaceHolder cphbody;
    protected ContentPlaceHolder cphfoot;
    protected HtmlTableCell rigthTd;
    protected HtmlTable mainTable;
    protected HtmlForm frmMain;
    public string PUVersion;
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// The explicit cast throws InvalidCastException if the context profile is not a
    /// DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// A new master page instance is built for each request, so the version lookup repeats on every
    /// request.
    /// </summary>
    public Masterpage_MFPPrintDetailsMasterPage()
    {
        PUVersion = Helper.ConfigFileInfo.GetPUVersion();
    }
}
