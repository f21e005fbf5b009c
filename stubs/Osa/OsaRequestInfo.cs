// Stand-in for the MFP library's reader of the parameters the MFP sends with its requests (the
// device's library is not rebuilt here): only the UI session id the code asks for.
using System.Web;

namespace Osa.Util
{
    public class OsaRequestInfo
    {
        private readonly string uiSessionId;

        public OsaRequestInfo(HttpRequest request)
        {
            uiSessionId = request.Params["UISessionId"];
        }

        /// <summary>
        /// The id of the MFP's UI session the request belongs to (its "UISessionId" parameter).
        /// </summary>
        public string GetUISessionID()
        {
            return uiSessionId;
        }
    }
}
