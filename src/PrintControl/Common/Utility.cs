using System;
using System.IO;
using System.Xml.Serialization;

namespace PrintControl.Common
{
    public static class Utility
    {
        public static T DeSerializerFromXml<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        public static string GetSerializerXml<T>(T obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The site's folder, without a trailing separator (the program's folder outside the host).
        /// It is read from the application domain's data as the host sets it: touching
        /// HostingEnvironment outside the host makes Mono lose the appSettings.
        /// </summary>
        public static string GetInstallPath()
        {
            string root = AppDomain.CurrentDomain.GetData(".appPath") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            return root.TrimEnd('/', '\\');
        }
    }
}
