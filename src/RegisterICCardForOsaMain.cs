/*
 * Links a card id, taken from the request parameters, to an account once the user enters a login
 * name and password. The first load stores that id in view state. The login click passes the
 * credentials and the id to the inherited RegisterProcessTemplate. The overridden RegisterComplete
 * and RegisterError hooks then report the outcome on the page.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class RegisterICCardForOsaMain : AbstractICCardRegister
{
    protected TextBox span_msg;
    protected TextBox txtLoginName;
    protected TextBox txtPassword;
    protected ImageButton btnLogIn;
    protected ImageButton ImageButton1;
    protected HtmlForm MFPForm;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitialParam(Request.Params);
        }
        // This also runs on postbacks, before the click handlers, so only messages set by the
        // current event's handler stay shown.
        span_msg.Text = "";
    }

    protected override void InitialParam(NameValueCollection collection)
    {
        if (collection["id"] == null)
        {
            Response.Redirect("Default.aspx");
            span_msg.Text = GetGlobalResourceObject("Common", "CardNoIsEmpty").ToString(); 
            return;
        }

        // View state keeps the id across postbacks, and the login click reads it back from there.
        this.ViewState["cardId"] = collection["id"];
    }

    protected void btnLogIn_Click(object sender, System.EventArgs e)
    {
        RegisterProcessTemplate(txtLoginName.Text, txtPassword.Text, this.ViewState["cardId"].ToString());
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("OsaMain.aspx");
    }

    protected override void RegisterComplete()
    {
        SuccessMessage(Resources.Common.RegisterSucceeded);
    }

    protected override void RegisterError()
    {
        span_msg.Text = Resources.Common.LoginFail_IdOrPwdError;
    }

    protected override void RegisterError(string error)
    {
        span_msg.Text = error;
    }

    public void SuccessMessage(string msg)
    {
        // The script runs on window load, shows the alert, then sends the parent window to
        // OsaMain.aspx so that any enclosing frame leaves this page.
        Page.ClientScript.RegisterClientScriptBlock(GetType(), "SuccessMessage",
                    "    <script language='javascript' type='text/javascript'>\r\n        function success() {\r\n            alert('" + msg + ", " + Resources.Common.OperationSucceeded + "');\r\n            window.parent.location.href='OsaMain.aspx';\r\n        }\r\n        // Successmsg.\r\n        if ( window.attachEvent)  window.attachEvent('onload',function() { success();});\r\n        else window.addEventListener('load',function() { success();},true);\r\n    </script>\r\n");
    }
}
