using System.Web;

namespace Helper
{
    /// <summary>
    /// Small helpers of the scan pages.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The scan session of the panel: the UISessionId the MFP passed, remembered in the
        /// browser's ASP.NET session for the pages it reaches without it (the setting pages' and
        /// the job pages' redirects to Main.aspx, Main's links), so each panel keeps its own.
        /// </summary>
        public static string GetSessionID(string uiSessionIdParam)
        {
            var browserSession = HttpContext.Current.Session;
            if (!string.IsNullOrEmpty(uiSessionIdParam))
            {
                browserSession["UISessionId"] = uiSessionIdParam;
            }
            return (string)browserSession["UISessionId"] ?? string.Empty;
        }
    }
}
