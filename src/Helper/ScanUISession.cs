using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Helper
{
    /// <summary>
    /// One panel's session of the scan application, under the MFP's UISessionId: the device it
    /// runs on, its stylesheet, its size labels and the scan job: a copy of the device's scan-job
    /// template whose properties hold the current settings. All sessions are kept in memory and
    /// saved to "sessions.xml" in the ScanResult folder when an ASP.NET session ends.
    /// </summary>
    public class ScanUISession
    {
        private static readonly Dictionary<string, ScanUISession> sessions = new Dictionary<string, ScanUISession>();

        private readonly XElement data;

        private ScanUISession(XElement data)
        {
            this.data = data;
        }

        public string Id
        {
            get { return (string)data.Attribute("id"); }
        }

        public string css_file
        {
            get { return (string)data.Attribute("css_file"); }
            set { data.SetAttributeValue("css_file", value); }
        }

        public string original_size_lbl
        {
            get { return (string)data.Attribute("original_size_lbl"); }
            set { data.SetAttributeValue("original_size_lbl", value); }
        }

        public string send_size_lbl
        {
            get { return (string)data.Attribute("send_size_lbl"); }
            set { data.SetAttributeValue("send_size_lbl", value); }
        }

        /// <summary>
        /// The folder the device sends the scanned files to.
        /// </summary>
        public string ScanFilesFolder
        {
            get { return (string)data.Attribute("ScanFilesFolder"); }
            set { data.SetAttributeValue("ScanFilesFolder", value); }
        }

        /// <summary>
        /// The scan job: "property" elements (sysname, allowed "value"s with their panel texts,
        /// limits) whose "setting" children are the current settings.
        /// </summary>
        public XElement Job
        {
            get { return data.Element("scan-job"); }
        }

        /// <summary>
        /// Starts the scan session of a panel entering the scan application on the given MFP: the
        /// settings begin as the device's scan-job template gives them. A session of the same id
        /// is replaced.
        /// </summary>
        public static ScanUISession Start(string id, string serialNumber, string deviceId, string cssFile)
        {
            XElement job = new Osa.Util.MFPCoreWSEx(serialNumber, deviceId).GetScanJobTemplate();
            ScanUISession session = new ScanUISession(new XElement("session", new XAttribute("id", id), job));
            session.data.SetAttributeValue("sn", serialNumber);
            session.data.SetAttributeValue("deviceId", deviceId);
            session.css_file = cssFile;
            lock (sessions)
            {
                sessions[id] = session;
            }
            return session;
        }

        public static ScanUISession Get(string id)
        {
            ScanUISession session;
            lock (sessions)
            {
                sessions.TryGetValue(id ?? string.Empty, out session);
            }
            return session;
        }

        public static int GetSessionCount()
        {
            lock (sessions)
            {
                return sessions.Count;
            }
        }

        /// <summary>
        /// Reads the saved sessions back (after a restart of the site).
        /// </summary>
        public static void Load()
        {
            string path = SessionsFile();
            if (!File.Exists(path))
            {
                return;
            }
            lock (sessions)
            {
                foreach (XElement element in XElement.Load(path).Elements("session"))
                {
                    sessions[(string)element.Attribute("id")] = new ScanUISession(element);
                }
            }
        }

        public static void Save()
        {
            string path = SessionsFile();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            lock (sessions)
            {
                new XElement("sessions", sessions.Values.Select(s => s.data)).Save(path);
            }
        }

        /// <summary>
        /// The device client of the MFP this session runs on.
        /// </summary>
        public Osa.Util.MFPCoreWSEx GetConfiguredMfpCoreWS()
        {
            return new Osa.Util.MFPCoreWSEx((string)data.Attribute("sn"), (string)data.Attribute("deviceId"));
        }

        private static string SessionsFile()
        {
            return Path.Combine(ConfigFileInfo.GetAppSettingPath("ScanResult"), "sessions.xml");
        }
    }
}
