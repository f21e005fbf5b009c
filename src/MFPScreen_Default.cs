/*
 * Logs each load, then redirects the browser to the root Default.aspx, carrying over the incoming
 * query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MFPScreen_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LogHelper.WriteInfoLog("MFPScreen_Default Page_Load");
        // With no query parameters, the target URL ends in a bare "?".
        Response.Redirect("~/Default.aspx?" + Request.QueryString);
    }
}
