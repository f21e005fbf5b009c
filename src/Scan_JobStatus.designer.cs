// The server controls of Scan/jobstatus.aspx that the page's code uses (its designer part).
public partial class Scan_JobStatus
{
    protected global::System.Web.UI.WebControls.Literal metaHttpEquiv;
    protected global::System.Web.UI.WebControls.Literal activeStyleSheet;
    protected global::System.Web.UI.HtmlControls.HtmlForm status_form;
    protected global::System.Web.UI.WebControls.HiddenField hidStatus;
    protected global::System.Web.UI.WebControls.HiddenField hidJid;
    protected global::System.Web.UI.WebControls.Image id_imgJobStatus;
}
