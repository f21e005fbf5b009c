// Stand-in for the print server's content service (the print server is not rebuilt here): no
// address is called; the content with the asked id is copied from the server's spool folder, named
// by the appSetting "PrintServerSpool", where each content file is stored as <id>.<extension>.
using System.IO;
using System.Linq;

namespace PrintControl.Common
{
    public abstract class ATransfer
    {
        /// <summary>
        /// Fetches the content with the id from the print server at server:httpPort into destPath;
        /// false when the server has no such content.
        /// </summary>
        public bool TransferFile(string id, string server, string httpPort, string destPath, string kind, int dpi, string color)
        {
            string source = Directory.GetFiles(Helper.ConfigFileInfo.GetAppSettingPath("PrintServerSpool"), id + ".*").FirstOrDefault();
            if (source == null)
            {
                return false;
            }
            File.Copy(source, destPath, true);
            return true;
        }
    }
}
