/*
 * Sends an incoming device request on to the right entry page. Page_Load reads DeviceId, derives
 * the device UUID and serial number, and records them through MaintainMfpUiApplication. It then
 * checks that the device is registered. Finally it picks a main page from the browser type, OSA
 * version and color mode, adds any IC card login parameters, and redirects.
 */
using System;
using System.Web;
using Osa.Util;

public partial class _Default : BasePage
{
    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        OsaRequestInfo osaReqInfo = new OsaRequestInfo(Request);
        LogHelper.WriteInfoLog("Default UISessionID: " + osaReqInfo.GetUISessionID());
        LogHelper.WriteInfoLog("Request.QueryString: " + Request.QueryString);

        string deviceId = Request.Params["DeviceId"];
        string ipAddress = Request.Params["REMOTE_ADDR"];    

        if (string.IsNullOrEmpty(deviceId))
        {//GlobalResources
            Response.Redirect(string.Format("FatalError.aspx?msg={0}", Resources.Common.CanNotGetDeviceData));
            return;
        }

        // DeviceId may hold comma-separated values; the second value is the UUID, so "x,abc" gives
        // "abc", and a value without a comma is used whole.
        string[] parts = deviceId.Split(",".ToCharArray());
        string uuid = parts.Length > 1 ? parts[1] : deviceId;

        // MfpDeviceId keeps the UUID before the serial-number lookup below overwrites uuid.
        Helper.MfpUiApplicationItem mfpUiAppItem = new Helper.MfpUiApplicationItem() { MfpDeviceId = uuid, OsaInfo = osaReqInfo };

        // Values over 10 characters are treated as UUIDs and resolved to a serial number; shorter
        // values are used as the serial number directly.
        if (uuid.Length > 10)
        {
            uuid = Helper.DeviceSession.GetSerialnumberByUuid(uuid);
        }

        mfpUiAppItem.MfpSerialNumber = uuid;

        this.MaintainMfpUiApplication(mfpUiAppItem);

        //Mfp Is Not Registered
        if (!UtilCommon.IsRegisteredMfp(uuid, ipAddress))
        {
            LogHelper.WriteInfoLog("Mfp Is Not Registered:" + uuid + ", IP:" + ipAddress);
            Response.Redirect("MfpIsNotRegistered.aspx?DeviceId=" + HttpUtility.UrlEncode(deviceId));
            // Ending the response here stops the page selection below from running for
            // unregistered devices.
            Response.End();
        }

        MFPModel model = new MFPModel(Request);

        string osaPage = null;
        if (model.IsHtmlBrowser)
        {
            osaPage = "OsaMain.aspx";

            if (E_EA_OSA_TYPE.OSA40 == model.OSAVersion)
            {
                osaPage = "OsaMain4.aspx";
            }
        }
        else
        {
            if (E_EA_OSA_TYPE.OSA20 == model.OSAVersion)
            {
                if (E_EA_COLOR_TYPE.BWCOLOR == model.ColorMode)
                {
                    osaPage = "OsaMain2BWMfp.aspx";
                }
                else
                {
                    osaPage = "OsaMain2CMfp.aspx";
                }
            }
            else
            {
                osaPage = "OsaMainMfp.aspx";
            }

        }

        //Associated with iccard.
        if ("iccardlogin" == Request.Params["op"])
        {
            string iccardId = Request.Params["iccard_id"];
            osaPage = osaPage + "?op=iccardlogin&iccard_id=" + iccardId;

        }

        try
        {
            LogHelper.WriteInfoLog("Default.aspx, Page_Load, Redirect Page:" + osaPage);
            // Passing false lets the response continue instead of aborting the thread.
            Response.Redirect(string.IsNullOrEmpty(osaPage) ? string.Format("FatalError.aspx?msg={0}", Resources.Common.Msg_DoNotSupport) : osaPage, false);
        }
        catch (Exception re)
        {
            LogHelper.WriteInfoLog("Default page redirect Error:" + re.Message);
            LogHelper.WriteErrorLog("Default page redirect error", re);
        }

    }
    #endregion
}
