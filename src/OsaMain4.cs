/*
 * Runs the OSA 4 card login page, where the card id is typed into the InputID text box and logged
 * in through iccard_Login as WEB21. Page_Load first shows any pending div_error in span_msg
 * through the nested ErrorDisp wrapper. Otherwise it logs in whatever InputID holds and stops on
 * postbacks. On a first GET it either configures the manual input controls or redirects to
 * OsaMain4InputLogin.aspx when IC card login is off. A card id may also arrive as op=iccardlogin
 * in the query, and GetICCardTableString converts the raw typed characters into the id that is
 * sent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.CodeDom.Compiler;
using System.Resources;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Web.Hosting;
using System.Web.Mail;
using System.Web.Profile;
using Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;


/// <summary>
/// IRequiresSessionState gives the page read-write session access.
/// </summary>
public class OsaMain4 : MainOSA, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// InputID のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected TextBox InputID;

    /// <summary>
    /// Login のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected HtmlInputButton Login;

    /// <summary>
    /// span_msg のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected TextBox span_msg;

    /// <summary>
    /// lblCardNumber のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected Label lblCardNumber;

    /// <summary>
    /// btnICLogin のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected Button btnICLogin;

    /// <summary>
    /// btnInput のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected Button btnInput;

    /// <summary>
    /// Input_disp のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected HtmlTable Input_disp;

    /// <summary>
    /// MFPForm のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected HtmlForm MFPForm;

    /// <summary>
    /// div_errordisp のコントロール。
    /// </summary>
    /// <remarks>
    /// 自動生成されたフィールド。
    /// フィールドの変更先は、分離コード ファイル内の宣言部分。
    /// </remarks>
    protected global::OsaMain4.ErrorDisp div_errordisp;

    protected void Page_Load(object sender, EventArgs e)
    {
        LogHelper.WriteInfoLog("OsaMain4 Request.QueryString: " + this.Request.QueryString);

        // A new ErrorDisp is created on every request, so error text always goes to this request's
        // span_msg control.
        div_errordisp = new ErrorDisp(span_msg);

        if (String.IsNullOrEmpty(div_error))
        {
            div_errordisp.InnerText = "";

            // This runs on every load, postbacks included, whenever the text box holds a card id.
            // Login_Click clears the box, so the same id is not submitted again.
            if (!String.IsNullOrEmpty(InputID.Text))
            {
                Login_Click(sender, e);
            }

            // Postbacks end here, so the control setup and query-string login below run only on a
            // first GET.
            if (this.IsPostBack)
            {
                return;
            }

            // PCに合ったログイン方法
            if (UtilCommon.GetICCardFlg == true)
            {
                // With normal login also allowed, the manual input button and table are shown.
                // Otherwise only card entry is offered.
                if (UtilCommon.GetNormalLoginFlg == true)
                {
                    btnInput.Visible = true;
                    Input_disp.Visible = true;
                }
                else
                {
                    Input_disp.Visible = false;
                    btnInput.Visible = false;
                }
            }
            else
            {
                // Passing true ends the response, so nothing below runs when IC card login is off.
                Response.Redirect("OsaMain4InputLogin.aspx", true);
            }

            
            String iccardId = "";
            if ("iccardlogin" == this.Request.Params["op"])
            {
                iccardId = this.Request.Params["iccard_id"];
            }
            // A null or blank value means there is no card id in the query, and the page just
            // waits for input.
            if (iccardId == null || iccardId.Trim() == "")
            {
                return;
            }

            try
            {
                LogHelper.WriteInfoLog("Main4.aspx, Page_Load, iccard_Login,iccardid:" + iccardId);
                iccard_Login(iccardId,E_EA_OSA_TYPE.WEB21);
                // An empty div_error after the call is taken as success. Otherwise its text is
                // shown in span_msg.
                if (String.IsNullOrEmpty(div_error))
                {
                    return;
                }
                else
                {
                    div_errordisp.InnerText = div_error;
                }
            }
            catch (Exception)
            {
                div_errordisp.InnerText = Resources.Common.SystemError;
            }
        }
        else
        {
            div_errordisp.InnerText = div_error;
        }
    }

    protected void btnInput_Click(object sender, EventArgs e)
    {
        // This switches to the manual id and password login page.
        Response.Redirect("OsaMain4InputLogin.aspx", true);
    }

    protected void btnICLogin_Click(object sender, EventArgs e)
    {
        // This reloads the page as a fresh GET, which reruns the first-load setup.
        Response.Redirect("OsaMain4.aspx", true);
    }

    /// <summary>
    /// Only ASCII letters, digits and the backtick are kept, and everything else, such as line
    /// breaks, is dropped. Backtick and a to i become 0 to 9, while other letters and digits pass
    /// through unchanged, e.g. "`ab3Z" followed by CR LF gives "0123Z".
    /// </summary>
    public string GetICCardTableString(string iccardid)
    {
        string strReadData = "";
        for (int index = 0; index < iccardid.Length; index++)
        {
            string oneChar = iccardid.Substring(index, 1);

            char cChar = Convert.ToChar(oneChar);
            if ((cChar >= 'a' && cChar <= 'z') ||
                (cChar >= 'A' && cChar <= 'Z') ||
                (oneChar == "`") ||
                (cChar >= '0' && cChar <= '9'))
            {
                switch (oneChar)
                {
                    case "`":
                        strReadData += "0";
                        break;
                    case "a":
                        strReadData += "1";
                        break;
                    case "b":
                        strReadData += "2";
                        break;
                    case "c":
                        strReadData += "3";
                        break;
                    case "d":
                        strReadData += "4";
                        break;
                    case "e":
                        strReadData += "5";
                        break;
                    case "f":
                        strReadData += "6";
                        break;
                    case "g":
                        strReadData += "7";
                        break;
                    case "h":
                        strReadData += "8";
                        break;
                    case "i":
                        strReadData += "9";
                        break;
                    default:
                        strReadData += oneChar;
                        break;
                }
            }
        }
        return strReadData;
    }

    protected void Login_Click(object sender, EventArgs e)
    {
        try
        {
            //入力した内容を変換
            String iccardId = GetICCardTableString(InputID.Text);
            if(iccardId.IndexOf("\n", StringComparison.Ordinal)!= -1)
            {
                iccardId = iccardId.Replace("\n", "");
            }
            if(iccardId.IndexOf("\r", StringComparison.Ordinal) != -1)
            {
                iccardId = iccardId.Replace("\r", "");
            }

            //カード情報を削除
            InputID.Text = "";

            //ログイン
            LogHelper.WriteInfoLog("OsaMain.aspx, Login_Click, input card id:" + iccardId);
            // InputID was cleared just above, so the next postback does not log the same card in
            // again from Page_Load.
            iccard_Login(iccardId, E_EA_OSA_TYPE.WEB21);

            if (String.IsNullOrEmpty(div_error))
            {
                return;
            }
            else
            {
                div_errordisp.InnerText = div_error;
            }

        }
        catch (Exception)
        {
            // Any exception from conversion or login shows the system error text instead.
            div_errordisp.InnerText = Resources.Common.SystemError;
        }
    }
    
    /// <summary>
    /// This is a write-only wrapper that lets the page set error text on span_msg much like an
    /// element's InnerText. The value is trimmed, so a null value throws NullReferenceException.
    /// </summary>
    public class ErrorDisp
    {
        private readonly TextBox _span;

        public ErrorDisp(TextBox span)
        {
            _span = span;
        }

        /// <summary>
        /// 文字列をページ上部に表示
        /// </summary>
        public String InnerText
        {
            set { _span.Text = value.Trim(); }
        }
    }
}
