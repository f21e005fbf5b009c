using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Helper
{
    /// <summary>
    /// The settable properties of a scan session's job, by their MFP sysnames: the allowed values
    /// (the device's template; file-format, compression and compression-ratio from
    /// Global.GetFileFormatSettingData for the current color mode), limits, current settings and
    /// their panel texts.
    /// </summary>
    public class JobSettableProp
    {
        private static readonly string[] colorDependent = { "file-format", "compression", "compression-ratio" };

        private readonly ScanUISession session;

        public JobSettableProp(ScanUISession session)
        {
            this.session = session;
        }

        /// <summary>
        /// Sets value to the allowed value at index (when there is one); returns how many there are.
        /// </summary>
        public int GetPropList(string sysname, ref string value, int index)
        {
            List<string> list = AllowedValues(sysname);
            if (index < list.Count)
            {
                value = list[index];
            }
            return list.Count;
        }

        public string[] GetPropList(string sysname)
        {
            return AllowedValues(sysname).ToArray();
        }

        public void GetProp(string sysname, ref string value)
        {
            value = GetPropVal(sysname);
        }

        /// <summary>
        /// The current setting; empty when the job has none.
        /// </summary>
        public string GetPropVal(string sysname)
        {
            List<string> values = GetMultiPropVal(sysname);
            return values.Count > 0 ? values[0] : string.Empty;
        }

        public List<string> GetMultiPropVal(string sysname)
        {
            XElement prop = Prop(sysname);
            return prop == null ? new List<string>() : prop.Elements("setting").Select(s => s.Value).ToList();
        }

        public void SetProp(string sysname, string value)
        {
            SetMultiProp(sysname, new List<string> { value });
        }

        public void SetMultiProp(string sysname, List<string> values)
        {
            XElement prop = Prop(sysname);
            if (prop == null)
            {
                return;
            }
            prop.Elements("setting").Remove();
            prop.Add(values.Select(v => new XElement("setting", v)));
        }

        public int GetPropMax(string sysname, ref string maxText)
        {
            maxText = (string)Prop(sysname).Attribute("max");
            return int.Parse(maxText);
        }

        public int GetPropMin(string sysname, ref string minText)
        {
            minText = (string)Prop(sysname).Attribute("min");
            return int.Parse(minText);
        }

        /// <summary>
        /// How many values the property may hold at once; null when the device sets no limit.
        /// </summary>
        public string GetPropMaxOccurs(string sysname)
        {
            XElement prop = Prop(sysname);
            return prop == null ? null : (string)prop.Attribute("max-occurs");
        }

        /// <summary>
        /// The panel text of a value: its label in the device's template, else the value itself.
        /// </summary>
        public string GetResourcePropVal(string sysname, string value)
        {
            XElement prop = Prop(sysname);
            XElement known = prop == null ? null : prop.Elements("value").FirstOrDefault(v => v.Value == value);
            return (known == null ? null : (string)known.Attribute("label")) ?? value;
        }

        /// <summary>
        /// The panel text of the current setting; empty when the job has none.
        /// </summary>
        public string GetResourcePropSettingVal(string sysname)
        {
            string value = GetPropVal(sysname);
            return value.Length == 0 ? string.Empty : GetResourcePropVal(sysname, value);
        }

        private XElement Prop(string sysname)
        {
            return session.Job.Elements("property").FirstOrDefault(p => (string)p.Attribute("sysname") == sysname);
        }

        private List<string> AllowedValues(string sysname)
        {
            if (colorDependent.Contains(sysname))
            {
                return (Global.GetFileFormatSettingData(GetPropVal("color-mode"), sysname) ?? new string[0]).ToList();
            }
            XElement prop = Prop(sysname);
            return prop == null ? new List<string>() : prop.Elements("value").Select(v => v.Value).ToList();
        }
    }
}
