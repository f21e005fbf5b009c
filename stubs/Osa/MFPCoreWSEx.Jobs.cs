// Stand-in for the MFP's web-service call that ends a user's session on the panel (the device is
// not rebuilt here): one line in the device log.
namespace Osa.Util
{
    public partial class MFPCoreWSEx
    {
        /// <summary>
        /// Logs the user out on the panel.
        /// </summary>
        public void Logout()
        {
            Log("Logout", "");
        }
    }
}
