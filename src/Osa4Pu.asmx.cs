/*
 * Web service endpoint that a TCP/IP card reader calls to start a card login on a multifunction
 * printer. It finds the printer by IP, resolves the device ID from the stored device session, and
 * asks that device to show the app's card-login page. All failures are logged and never reach the
 * caller.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Linq;
using System.Security.Cryptography;
using PrintControl.BO;
using PrintControl.Entity;
using PrintControl.Common;
using PrintControl.Business;
using log4net;

[WebService(Namespace = "www.velmelia.example/service")]
[WebServiceBinding(ConformsTo = WsiProfiles.None)]
[System.ComponentModel.ToolboxItem(false)]
public class Osa4Pu : System.Web.Services.WebService
{
    #region CardReader - LoginOnPU_TCPIPCardReader

    /// <summary>
    /// 远程登录后调用登录显示页面。
    /// </summary>
    /// <param name="cardID"></param>
    /// <param name="ipAddress"></param>
    [WebMethod]
    public void LoginOnPU_TCPIPCardReader(string cardID, string ipAddress)
    {
        try
        {
            LogHelper.WriteInfoLog(string.Format("LoginOnPU_TCPIPCardReader,CardID={0}", cardID));

            // An IP with no matching printer ends the call at once, with only an info log.
            PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
            if (printer == null)
            {
                LogHelper.WriteInfoLog("LoginOnPU_TCPIPCardReader:Can not find the printer by ipAddress from DataBase. Can not login SHARP MFP.");
                return;
            }
            // Falls back to "SN" plus the serial number when no session is found or its stored
            // device ID is empty.
            string deviceID = "SN" + printer.MFPSN;

            DeviceSessionEntity dev = DeviceSessionBLL.GetDeviceSessionBySerialNumber(printer.MFPSN);
            if (dev == null)
            {
                LogHelper.WriteInfoLog("LoginOnPU_TCPIPCardReader:Can not get the Device Session from DataBase");
            }
            else
            {
                deviceID = dev.DeviceId;
                if (string.IsNullOrEmpty(deviceID))
                {
                    deviceID = "SN" + printer.MFPSN;
                }
            }
            string virtualPath = HttpContext.Current.Request.ApplicationPath;
            // At the site root ApplicationPath is "/". Blanking it keeps the URL from starting
            // with "//Default.aspx".
            if (virtualPath == "/")
            {
                virtualPath = "";
            }
            // The card ID is URL-encoded, so characters such as & or = cannot split the query
            // string.
            string url = string.Format("{0}/Default.aspx?op=iccardlogin&iccard_id={1}", virtualPath, HttpUtility.UrlEncode(cardID));
            LogHelper.WriteInfoLog("LoginOnPU_TCPIPCardReader MFPSN:" + printer.MFPSN + ", DeviceId:" + deviceID + ", URL:" + url);
            Helper.DeviceSession.ShowScreen(printer.MFPSN, deviceID, url);
        }
        catch (Exception ex)
        {
            // The method returns void, so a caller cannot tell success from failure.
            LogHelper.WriteErrorLog("LoginOnPU_TCPIPCardReader", ex);
        }
    }

    #endregion
}
