// The server controls of Scan/SendSize.aspx that the page's code uses (its designer part).
public partial class Scan_SendSize
{
    protected global::System.Web.UI.WebControls.Literal activeStyleSheet;
    protected global::System.Web.UI.WebControls.Literal litPUVersion;
    protected global::System.Web.UI.WebControls.Panel plControls;
}
