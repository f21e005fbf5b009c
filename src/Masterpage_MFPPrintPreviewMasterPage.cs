/*
 * Master page that stores the configuration helper's version string in a public field when each
 * instance is created.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Masterpage_MFPPrintPreviewMasterPage:System.Web.UI.MasterPage
{
 public string PUVersion;
    protected void Page_Load(object sender, EventArgs e)
    {

    }

       public Masterpage_MFPPrintPreviewMasterPage()
        { 
            // Set in the constructor, so the value exists before any page event runs.
            PUVersion = Helper.ConfigFileInfo.GetPUVersion();
        }
}
