using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrintControl.Business;
using PrintControl.Entity;

/// <summary>
/// Binds an IC card to the logged-in user "loginid" (an MFP login id); "type", the kind of list
/// page the user comes from, changes nothing.
/// </summary>
public class MFPScreen_RecordCard : Page
{
    protected TextBox txtCardNo;
    protected Label lblMessage;

    /// <summary>
    /// As in SharpWebUtility.BindUserCard, a user who has a card keeps it, with the refusal of
    /// AbstractICCardRegister; an empty card number is refused as the card log-in refuses it.
    /// </summary>
    protected void btnRegister_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(txtCardNo.Text))
        {
            lblMessage.Text = Resources.Common.CardNoIsEmpty;
            return;
        }
        UsersEntity user = UsersBLL.GetUserByMfpLoginId(Request.QueryString["loginid"]);
        if (!string.IsNullOrEmpty(user.CardID))
        {
            lblMessage.Text = "此用户已绑定卡号，请联系管理员";
            return;
        }
        user.CardID = SharpWebUtility.GetParsedCardId(txtCardNo.Text);
        UsersBLL.UpdateUser(user);
        lblMessage.Text = Resources.Common.RegisterSucceeded;
    }
}
