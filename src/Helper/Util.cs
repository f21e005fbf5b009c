namespace Helper
{
    /// <summary>
    /// Small helpers of the scan pages.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The scan session of the panel: the UISessionId the MFP passed, remembered in
        /// Global.UISessionId for the pages reached without it (the setting pages' and the job
        /// pages' redirects to Main.aspx, Main's links).
        /// </summary>
        public static string GetSessionID(string uiSessionIdParam)
        {
            if (!string.IsNullOrEmpty(uiSessionIdParam))
            {
                Global.UISessionId = uiSessionIdParam;
            }
            return Global.UISessionId;
        }
    }
}
