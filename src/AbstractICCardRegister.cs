/*
 * Runs an IC card registration flow for web pages: it checks the login name and password first,
 * then binds the card, and the returned code picks which abstract hook the derived page runs.
 * Derived pages supply the success and error hooks; this base class only sets their order.
 */
using System.Web;
using System.Web.UI;

/// <summary>
/// Web页面基类
/// </summary>
public abstract class AbstractICCardRegister : System.Web.UI.Page
{

    #region 页面缓存属性
    /// <summary>
    /// PU版本次（骑缝章使用）
    /// </summary>
    public string PUVersion = Helper.ConfigFileInfo.GetPUVersion();
   
    #endregion

    #region 页面模板方法
    protected abstract void InitialParam(System.Collections.Specialized.NameValueCollection collection);
    protected abstract void RegisterComplete();
    protected abstract void RegisterError();
    /// <summary>
    /// Called with a message for the known binding codes; the overload without a message is used
    /// only when validation fails.
    /// </summary>
    protected abstract void RegisterError(string error);
    #endregion

    #region 页面公共方法
    /// <summary>
    /// IC登记流程
    /// </summary>
    protected void RegisterProcessTemplate(string loginName, string pwd, string cardId)
    {
        #region 验证用户名和密码
        if (CheckValidate(loginName, pwd))
        {
            #endregion
            #region IC登记
            string result = RegisterICcard(loginName, pwd, cardId);

            // Binding codes are compared as strings. Any code other than "0" to "3", including
            // null, falls through with no hook called.
            if (result == "0")
            {
                #region 登记成功
                // The success hook runs before the redirect, so the page handles completion first.
                RegisterComplete();
                RedirectToLogin();
                return;
                #endregion
            }

            if (result == "1")
            {
                RegisterError("用户名不存在");
                return;
            }

            if (result == "2")
            {
                RegisterError("用户名密码错误");
                return;
            }

            if (result == "3")
            {
                RegisterError("此用户已绑定卡号，请联系管理员");
                return;
            }
            #endregion
        }
        #region 验证失败
        else
        {
            // Validation failed, so the card binding is never attempted.
            RegisterError();
            #endregion
        }
    }
    #endregion

    #region 页面私有方法
    /// <summary>
    /// 验证用户名密码是否合法
    /// </summary>
    /// <param name="loginName">用户名</param>
    /// <param name="pwd">密码</param>
    /// <returns>验证结果</returns>
    private bool CheckValidate(string loginName, string pwd)
    {
        return SharpWebUtility.UserValidate(loginName, pwd);
    }

    /// <summary>
    /// 绑定IC卡
    /// </summary>
    /// <param name="cardID">卡ID</param>
    private string RegisterICcard(string loginName,string pwd, string cardID)
    {
        return SharpWebUtility.BindUserCard(loginName, pwd, cardID);
    }

    /// <summary>
    /// 跳转到登录
    /// 不能判断是否是UACS域，防止UACS域无权限打开login.aspx页面
    /// </summary>
    protected void RedirectToLogin()
    {
    }
    #endregion
}
