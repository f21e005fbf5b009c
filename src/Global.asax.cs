/*
 * Global ASP.NET application class that holds process-wide static settings and offers lookup
 * tables of the scan choices allowed for each setting. It configures log4net when each application
 * instance is built, logs and then clears any request error, and saves the scan UI session when a
 * session ends. The static fields are shared by every request and every session in the application
 * domain. The setting lookups are pure functions that return a fresh array for each call, or null
 * when the input matches no known case.
 */
using System;
using System.IO;
using System.Web;
using PrintControl.Common;
using PrintControl.Business;
using PrintControl.Entity;
using log4net;

public class Global : System.Web.HttpApplication
{
    public static string OSA_LICENSE_KEY = "";

    public static string g_WSDLGeneric = "1.0.0.22";

    public static string UISessionId = string.Empty;

    /// <summary>
    /// Fixed room for ten card entries; acceptCardNum is kept beside it as the count of slots in
    /// use.
    /// </summary>
    public static string[] acceptCard = new string[10];

    public static int acceptCardNum = 0;

    public const long TIMEOUT = 5000L;

    /// <summary>
    /// Characters this class offers for callers to reject in user input. It is a shared mutable
    /// array, so a change made through it is seen by every request.
    /// </summary>
    public static char[] g_InvalidChars = new char[] {
        '<', '>', '!', '~', '|', '$',
        '%', '+', '\'', '(', ')', ',',
        ';', ':', ',', '/', '\\', '?',
        '=', '^', '@', '.', '&', '\"',
        '*', '}', '{', '[', ']', '`'
    };

    private void InitializeComponent()
    {
    }

    /// <summary>
    /// Runs for every HttpApplication instance ASP.NET creates, not only once, so log4net
    /// configuration is applied again from the application's XML config each time.
    /// </summary>
    public Global()
    {
        InitializeComponent();

        //Configure log4net 
        log4net.Config.XmlConfigurator.Configure();
    }

    protected void Application_Start(object sender, EventArgs e)
    {
    }

    protected void Application_End(object sender, EventArgs e)
    {
    }

    protected void Application_BeginRequest(object sender, EventArgs e)
    {
    }

    protected void Application_EndRequest(object sender, EventArgs e)
    {
    }

    protected void Application_AuthenticateRequest(object sender, EventArgs e)
    {
    }

    protected void Application_Error(object sender, EventArgs e)
    {
        // Takes the innermost exception so the log shows the root cause and not the HTTP wrapper
        // around it.
        Exception bex = Server.GetLastError().GetBaseException();

        string message = "Error Caught in Application_Error event\n" +
          "Error in: " + Request.Url.ToString() +
          "\nError Message:" + bex.Message +
          "\nStack Trace:" + bex.StackTrace.ToString() +
          "\n";
        LogHelper.WriteErrorLog(message, bex);

        // Clearing the error marks it as handled, so ASP.NET does not go on to its own error page
        // for this request.
        Server.ClearError();
    }

    protected void Session_Start(object sender, EventArgs e)
    {
    }

    protected void Session_End(object sender, EventArgs e) {
        try {
            // Only I/O, security and access-denied failures while saving are swallowed; any other
            // exception still leaves Session_End.
            Helper.ScanUISession.Save();
        }
        catch (IOException) { }
        catch (System.Security.SecurityException) { }
        catch (UnauthorizedAccessException) { }
    }

    protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns the first charset token of the Accept-Charset header, or "utf-8" when the header is
    /// absent. For example, "iso-8859-1,utf-8;q=0.7" yields "iso-8859-1". The key match is
    /// case-sensitive.
    /// </summary>
    private string GetAcceptCharset()
    {
        string result = "utf-8";

        for (int i = 0; i < Request.Headers.AllKeys.GetLength(0); ++i)
        {
            if (Request.Headers.AllKeys[i] == "Accept-Charset")
            {
                char[] separators = new char[] { ',', ';' };

                string[] vals = Request.Headers.Get(i).Split(separators);
                if (vals.Length > 0)
                {
                    result = vals[0];
                }
                break;
            }
        }

        return result;
    }

    public static string[] GetExposureSettingData(string exposure_level)
    {
        string[] list = null;
        // Only the exact string "0" picks the three-item list; any other value, null included,
        // gets all six modes.
        if (exposure_level == "0")
        {
            list = new string[3];
            list.Initialize();
            list[0] = "TEXT_PRINT_PHOTO";
            list[1] = "TEXT_PHOTO";
            list[2] = "TEXT";
        }
        else
        {
            list = new string[6];
            list.Initialize();
            list[0] = "TEXT_PRINT_PHOTO";
            list[1] = "TEXT";
            list[2] = "PRINT_PHOTO";
            list[3] = "TEXT_PHOTO";
            list[4] = "PHOTO";
            list[5] = "MAP";
        }
        return list;
    }

    public static string[] GetFileFormatSettingData(string color_mode, string sysname)
    {
        string[] list = null;
        // An unknown sysname leaves list null, so callers must check for null.
        switch (sysname)
        {
            case "file-format":
                list = getFileFormatData(color_mode);
                break;

            case "compression":
                list = getCompressionData(color_mode);
                break;

            case "compression-ratio":
                list = getCompressionRatioData(color_mode);
                break;
        }
        return list;
    }

    private static string[] getFileFormatData(string color_mode)
    {
        string[] list = null;
        switch (color_mode)
        {
            // FULL_COLOR, GRAYSCALE and AUTO give the same five formats; MONOCHROME leaves out
            // JPEG. An unknown color mode returns null.
            case "FULL_COLOR":
            case "GRAYSCALE":
                list = new string[5];
                list[0] = "JPEG";
                list[1] = "PDF";
                list[2] = "ENCRYPT_PDF";
                list[3] = "TIFF";
                list[4] = "XPS";
                break;

            case "MONOCHROME":
                list = new string[4];
                list[0] = "PDF";
                list[1] = "ENCRYPT_PDF";
                list[2] = "TIFF";
                list[3] = "XPS";
                break;

            case "AUTO":
                list = new string[5];
                list[0] = "JPEG";
                list[1] = "PDF";
                list[2] = "ENCRYPT_PDF";
                list[3] = "TIFF";
                list[4] = "XPS";
                break;
        }

        return list;
    }

    private static string[] getCompressionData(string color_mode)
    {
        string[] list = null;
        switch (color_mode)
        {
            case "FULL_COLOR":
            case "GRAYSCALE":
                list = new string[1];
                list[0] = "JPEG";
                break;

            // Only MONOCHROME gets the bilevel choices NONE, MH, MR and MMR; the colour modes and
            // AUTO get only JPEG.
            case "MONOCHROME":
                list = new string[4];
                list[0] = "NONE";
                list[1] = "MH";
                list[2] = "MR";
                list[3] = "MMR";
                break;

            case "AUTO":
                list = new string[1];
                list[0] = "JPEG";
                break;
        }

        return list;
    }


    private static string[] getCompressionRatioData(string color_mode)
    {
        string[] list = null;
        // No MONOCHROME case exists here, so a ratio lookup for monochrome returns null, like any
        // unknown mode.
        switch (color_mode)
        {
            case "FULL_COLOR":
            case "GRAYSCALE":
                list = new string[3];
                list[0] = "HIGH";
                list[1] = "MIDDLE";
                list[2] = "LOW";
                break;

            case "AUTO":
                list = new string[3];
                list[0] = "HIGH";
                list[1] = "MIDDLE";
                list[2] = "LOW";
                break;
        }

        return list;
    }
}
