/*
 * Registers an IC card to a user's login: the card id comes from the request's "id" parameter on
 * first load and is kept in view state, and the login button passes the typed name, password and
 * that id to the inherited RegisterProcessTemplate. The overridden register hooks report the
 * result as page text or as a browser alert.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;


public class RegisterICCardForOsaMain4 : AbstractICCardRegister, IRequiresSessionState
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

            // Only the first request reads the id. Postbacks use the copy kept in view state.
            this.InitialParam(this.Request.Params);
        }
        // This runs on every request, so an earlier message is cleared before the click handlers
        // set a new one.
        this.span_msg.Text = "";
    }

    protected override void InitialParam(NameValueCollection collection)
    {
        if (collection["id"] == null)
        {
            Response.Redirect("Default.aspx");
            this.span_msg.Text = base.GetGlobalResourceObject("Common", "CardNoIsEmpty").ToString();
            return;
        }

        // btnLogIn_Click calls ToString on this entry, so it must be set before the button is
        // clicked.
        this.ViewState["cardId"] = collection["id"];
    }

    protected void btnLogIn_Click(object sender, EventArgs e)
    {
        RegisterProcessTemplate(txtLoginName.Text, txtPassword.Text, this.ViewState["cardId"].ToString());
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("OsaMain4.aspx");
    }

    #region implements
    protected override  void RegisterComplete()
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
    #endregion


    public void SuccessMessage(string msg)
    {

        
        // On window load the script shows one alert joining msg with the success text, then sends
        // the parent window to OsaMain4.aspx.
        Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "SuccessMessage", "    <script language='javascript' type='text/javascript'>\r\n        function success() {\r\n            alert('" + msg + ", " + Resources.Common.OperationSucceeded + "');\r\n            window.parent.location.href='OsaMain4.aspx';\r\n        }\r\n        // Successmsg.\r\n        if ( window.attachEvent)  window.attachEvent('onload',function() { success();});\r\n        else window.addEventListener('load',function() { success();},true);\r\n    </script>\r\n");
    }
}
