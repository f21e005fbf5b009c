using System;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrintControl.Business;
using PrintControl.Entity;

/// <summary>
/// Shows the pages of the held job "QueueId" as images: its content is fetched from the print
/// server and turned into one JPEG a page by ShowContent.
/// </summary>
public class MFPScreen_ContentView : Page
{
    protected Label lblMessage;
    protected Repeater rptPages;

    protected void Page_Load(object sender, EventArgs e)
    {
        PrintQueueEntity job = PrintQueueBLL.GetPrintQueueByID(Request.Params["QueueId"]);
        if (job == null)
        {
            lblMessage.Text = Resources.Common.DoNotFindThePrintJob;
            return;
        }
        // The print server names a job's content by its queue id, marked with "&" for a PDF and
        // "@" for an XPS document, the marks FileConvert tells the kinds apart by.
        string extension = Path.GetExtension(job.DOCUMENT_TITLE).ToLower();
        string fileName = job.QUEUE_ID + (extension == ".pdf" ? "&" : extension == ".xps" ? "@" : "") + extension;
        int pages;
        string imageFileName = "";
        // 96 dpi: the pages are shown on the panel.
        if (!ShowContent.GetPrintContentImage(Helper.ConfigFileInfo.GetAppSettingString("PrintServer"),
            Helper.ConfigFileInfo.GetAppSettingString("PrintServerPort"), fileName, job.COLOR, 96, out pages, ref imageFileName))
        {
            lblMessage.Text = Resources.Common.ContentNotFound;
            return;
        }
        // The page images lie beside the content, named by at most 32 characters of its name and
        // the page number from 1.
        string name = Path.GetFileNameWithoutExtension(imageFileName);
        name = name.Length > 32 ? name.Substring(0, 32) : name;
        rptPages.DataSource = Enumerable.Range(1, pages).Select(page => ResolveUrl("~/Avalon/Export/PrintImage/"
            + imageFileName.Substring(0, 2) + "/" + Uri.EscapeDataString(name + page + ".jpg")));
        rptPages.DataBind();
    }
}
