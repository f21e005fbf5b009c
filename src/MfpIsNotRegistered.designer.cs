public partial class MfpIsNotRegistered
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.UI.WebControls.Literal litDeviceInfo;

    protected System.Web.UI.WebControls.ImageButton butRefresh;

    protected System.Web.UI.HtmlControls.HtmlGenericControl div_ICCard;
}
