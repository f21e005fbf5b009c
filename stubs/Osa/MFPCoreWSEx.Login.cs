// Stand-in for the MFP's web-service calls of a log-in (the device is not rebuilt here): the
// device's base ACL and limits come from the "acl" and "limits" parts of App_Data/mfp-device.xml;
// setting the user's context is one line in the device log.
using System.Linq;
using System.Xml.Linq;
using Osa.MfpWebService;

namespace Osa.Util
{
    public partial class MFPCoreWSEx
    {
        /// <summary>
        /// The device's own ACL: every feature it has, with its sub features and settings.
        /// </summary>
        public ACL_DOC_TYPE GetBaseACL()
        {
            ACL_DOC_TYPE acl = new ACL_DOC_TYPE();
            acl.mfpfeature = DeviceData().Element("acl").Elements("mfpfeature").Select(f => new ACL_MAIN_FEATURE_TYPE
            {
                sysname = (string)f.Attribute("sysname"),
                subfeature = f.Elements("subfeature").Select(s => new ACL_SUB_FEATURE_TYPE
                {
                    sysname = (string)s.Attribute("sysname"),
                    details = s.Elements("details").Select(d => new ACL_DETAIL_TYPE { sysname = (string)d.Attribute("sysname") }).ToArray()
                }).ToArray(),
                settingconstraints = f.Elements("settingconstraints").Select(c => new ACL_PROPERTY_TYPE
                {
                    sysname = (string)c.Attribute("sysname"),
                    setting = c.Elements("setting").Select(v => new ACL_SETTING_TYPE { sysname = (string)v.Attribute("sysname") }).ToArray()
                }).ToArray()
            }).ToArray();
            Log("GetBaseACL", string.Join(",", acl.mfpfeature.Select(f => f.sysname)));
            return acl;
        }

        /// <summary>
        /// The device's own limits: per feature, the properties and values a limit can be set on.
        /// </summary>
        public LIMITS_TYPE[] GetBaseLimits()
        {
            LIMITS_TYPE[] limits = DeviceData().Element("limits").Elements("limits").Select(l => new LIMITS_TYPE
            {
                sysname = (string)l.Attribute("sysname"),
                property = l.Elements("property").Select(p => new PROPERTY_LIMIT_TYPE
                {
                    sysname = (string)p.Attribute("sysname"),
                    limit = p.Elements("limit").Select(v => new LIMIT_TYPE { sysname = (string)v.Attribute("sysname") }).ToArray()
                }).ToArray()
            }).ToArray();
            Log("GetBaseLimits", string.Join(",", limits.Select(l => l.sysname)));
            return limits;
        }

        /// <summary>
        /// Logs the user in on the panel: what the user may use, up to which counts, and the
        /// screen shown first. One line: account, ACL entries, limit values, screen.
        /// </summary>
        public void SetUserContext(ACL_DOC_TYPE acl, LIMITS_TYPE[] limits, SCREEN_INFO_TYPE screen)
        {
            string features = string.Join(" ", (acl.mfpfeature ?? new ACL_MAIN_FEATURE_TYPE[0]).Select(f => f.sysname + "("
                + string.Join(",", (f.subfeature ?? new ACL_SUB_FEATURE_TYPE[0]).SelectMany(s => s.details ?? new ACL_DETAIL_TYPE[0]).Select(d => d.sysname + "=" + d.Value)
                    .Concat((f.settingconstraints ?? new ACL_PROPERTY_TYPE[0]).SelectMany(c => c.setting ?? new ACL_SETTING_TYPE[0]).Select(s => s.sysname + "=" + s.Value)))
                + ")"));
            string values = string.Join(" ", limits.SelectMany(l => (l.property ?? new PROPERTY_LIMIT_TYPE[0])
                .SelectMany(p => (p.limit ?? new LIMIT_TYPE[0]).Select(v => l.sysname + "/" + v.sysname + "=" + v.Value))));
            Log("SetUserContext", string.Format("account={0} acl=[{1}] limits=[{2}] screen={3}/{4}",
                acl.userinfo.accountid, features, values, screen.mainmode, screen.submode));
        }
    }
}
