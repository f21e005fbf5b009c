/*
 * Handles the MFP login page for E_EA_OSA_TYPE.MFP. A card id from op=iccardlogin logs in at once,
 * an id_ok post logs in by card or by id and password, and btnInput and btnReturn switch the input
 * mode. Card login is honoured only while the configured IC card flag is on.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class OsaMainMfp : MainOSA, IRequiresSessionState
{
    /// <summary>
    /// Returns the request profile associated with the current application.
    /// </summary>
    protected DefaultProfile Profile
    {
        // This gives typed access to the request's profile, and the cast fails unless the profile
        // is a DefaultProfile.
        get { return (DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// Global_asax
    /// </summary>
    /// <returns>Global_asax</returns>
    protected ASP.global_asax ApplicationInstance
    {
        // The cast likewise requires the running application instance to be ASP.global_asax.
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    /// <summary>
    /// IC卡登录标志
    /// </summary>
    protected bool ICCardFlg = UtilCommon.GetICCardFlg;

    /// <summary>
    /// IC卡输入模式
    /// </summary>
    protected bool ICInput = true;

    /// <summary>
    /// 页面处理
    /// MFP终端使用
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            string iccardId = string.Empty;
            // With IC card login off in configuration, an op=iccardlogin card id is ignored and
            // the request falls through to the form handling.
            if (UtilCommon.GetICCardFlg && "iccardlogin" == Request.Params["op"])
            {
                iccardId = Request.Params["iccard_id"] ?? "";
            }

            if (!string.IsNullOrEmpty(iccardId.Trim()))
            {
                try
                {
                    LogHelper.WriteInfoLog("OsaMainMfp.aspx, Page_Load, iccard_Login,iccardid:" + iccardId);
                    iccard_Login(iccardId, E_EA_OSA_TYPE.MFP);
                    return;
                }
                catch
                {
                    div_error = Resources.Common.SystemError;
                }
            }
            if (Request.Params["id_ok"] != null)
            {
                if (!string.IsNullOrEmpty(Request.Params["hidICCardFlg"]))
                {
                    // hidICCardFlg="true" selects card login only while IC card login is
                    // configured. With that flag off, any non-empty value forces the id and
                    // password form.
                    if (UtilCommon.GetICCardFlg && "true".Equals(Request.Params["hidICCardFlg"]))
                    {
                        ICCardFlg = true;
                        ICInput = true;
                    }
                    else
                    {
                        ICCardFlg = false;
                        ICInput = false;
                    }
                }

                // Without hidICCardFlg, the mode stays as the field initializer set it from
                // configuration.
                if (!ICCardFlg)
                {                        
                    direct_Login(Request.Params["id_Login"],
                        Request.Params["id_password"], E_EA_OSA_TYPE.MFP);
                }
                else
                {
                    iccard_Login(Request.Params["id_ic"], E_EA_OSA_TYPE.MFP);
                }
            }
            else if (!string.IsNullOrEmpty(Request.Params["btnInput"]))
            {
                ICCardFlg = false;
                ICInput = false;
            }
            else if (!string.IsNullOrEmpty(Request.Params["btnReturn"]))
            {
                ICCardFlg = true;
                ICInput = true;
            }
        }
        catch
        {
            // Any failure, including one from the id_ok logins, only sets the system error
            // message.
            div_error = Resources.Common.SystemError;
        }
    }
}
