using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class JobLists : System.Web.UI.Page
{
  protected void Page_Load(object sender, EventArgs e)
  {
    string deviceId = Request.Params["DeviceId"];
    if (string.IsNullOrEmpty(deviceId))
    {
      // This redirect ends the response, so the return is never reached.
      Response.Redirect(string.Format(@"~/FatalError.aspx?msg={0}", GetGlobalResourceObject("Common", "CanNotGetDeviceData")));
      return;
    }
    LogHelper.WriteInfoLog("JobLists,LoginMFP");
    try
    {
      MFPModel mfpModel = new MFPModel(Request);
      // The first matching branch wins, so an OSA20 device or an unknown colour mode goes to the
      // "For2" screen whatever else is true. Only a known colour mode on OSA30, Other or OSA40
      // reaches the later branches.
      if (mfpModel.OSAVersion.Equals(E_EA_OSA_TYPE.OSA20) || mfpModel.ColorMode == E_EA_COLOR_TYPE.unknow)
      {
        LogHelper.WriteInfoLog("Redirect to page:MFPScreen/UserPrintDetailsFor2.aspx");
        // Passing false lets the request go on running instead of aborting the thread, so no
        // ThreadAbortException reaches the catch below.
        Response.Redirect(@"~/MFPScreen/UserPrintDetailsFor2.aspx?" + Request.QueryString, false);
      }
      else if (mfpModel.OSAVersion.Equals(E_EA_OSA_TYPE.OSA30) || mfpModel.OSAVersion.Equals(E_EA_OSA_TYPE.Other))
      {
        LogHelper.WriteInfoLog("Redirect to page:MFPScreen/UserPrintDetails.aspx");
        Response.Redirect(@"~/MFPScreen/UserPrintDetails.aspx?" + Request.QueryString, false);
      }
      else if (mfpModel.OSAVersion.Equals(E_EA_OSA_TYPE.OSA40))
      {
        LogHelper.WriteInfoLog("Redirect to page:MFPScreen/UserPrintDetailsFor4.aspx");
        Response.Redirect(@"~/MFPScreen/UserPrintDetailsFor4.aspx?" + Request.QueryString, false);
      }
      else
      {
        Response.Write("DO NOT Support");
      }
    }
    catch (Exception ex)
    {
      LogHelper.WriteErrorLog("JobLists Page_Load", ex);
    }
  }
}
