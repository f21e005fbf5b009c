/*
 * Handles the login page for the black-and-white OSA browser by IC card or by login id and
 * password, always passing E_EA_OSA_TYPE.bw to the inherited login methods. ICCardFlg chooses the
 * kind of login and ICInput the input mode. Both start from configuration on each request and
 * change only through the posted fields and buttons.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
/// <summary>
/// OsaMain2BWMfp
/// <para>LoginMain画面</para>
/// <para>Create Date : 2015.07.07</para>
/// <para>Modify Date : </para>
/// </summary>
public partial class OsaMain2BWMfp : MainOSA
{
    #region IC卡登录选择FLG
    //IC卡登录选择FLG
    protected bool ICCardFlg = UtilCommon.GetICCardFlg;
    //输入完成FLG。(true为遷移处理,false 为sessionCheck処理)
    protected bool ICInput = true;
    #endregion
    /// <summary>
    /// 画面第一阶段处理
    /// </summary>
    /// <param name="sender">對象</param>
    /// <param name="e">參數</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            string iccard_param = "";
            // A card id that arrives with op=iccardlogin logs in at once. If that throws, the
            // system error is set and the request goes on to the form handling below.
            if ("iccardlogin" == Request.Params["op"])
            {
                iccard_param = Request.Params["iccard_id"] ?? "";
            }

            //IC卡登录处理
            if (!string.IsNullOrEmpty(iccard_param.Trim()))
            {
                try
                {
                    LogHelper.WriteInfoLog("OsaMainMfp.aspx, Page_Load, iccard_Login,iccardid:" + iccard_param);
                    iccard_Login(iccard_param, E_EA_OSA_TYPE.bw);
                    return;
                }
                catch
                {
                    div_error = Resources.Common.SystemError;
                }
            }

            if (Request.Params["id_ok"] != null)
            {
                //IC卡或Form登录flg设定
                if (!string.IsNullOrEmpty(Request.Params["hidICCardFlg"]))
                {
                    if ("true".Equals(Request.Params["hidICCardFlg"]))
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

                //请求用户登录
                if (!ICCardFlg)
                {
                    direct_Login(Request.Params["id_Login"], Request.Params["id_password"], E_EA_OSA_TYPE.bw);
                }
                else
                {
                    iccard_Login(Request.Params["id_ic"], E_EA_OSA_TYPE.bw);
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
            // Any other failure only sets the system error message.
            div_error = Resources.Common.SystemError;
        }
    }
}
