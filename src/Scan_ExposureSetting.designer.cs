// The server controls of Scan/exposuresetting.aspx that the page's code uses (its designer part).
public partial class Scan_ExposureSetting
{
    protected global::System.Web.UI.WebControls.Literal activeStyleSheet;
    protected global::System.Web.UI.WebControls.Literal litPUVersion;
    protected global::System.Web.UI.WebControls.Label id_Label_Title;
    protected global::System.Web.UI.WebControls.Panel plControls;
}
