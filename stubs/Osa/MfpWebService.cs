// Stand-in for the MFP's own web-service types (the device is not rebuilt here): only the data
// types and members this site's code uses, as plain data classes.
namespace Osa.MfpWebService
{
    public enum E_MFP_SHOWSCREEN_TYPE { Home }

    public class SCREEN_INFO_TYPE
    {
        public string mainmode;
        public string submode;
    }

    public class CREDENTIALS_BASE_TYPE
    {
        public string accountid;
    }

    public class ACL_DOC_TYPE
    {
        public CREDENTIALS_BASE_TYPE userinfo;
        public ACL_MAIN_FEATURE_TYPE[] mfpfeature;
    }

    public class ACL_MAIN_FEATURE_TYPE
    {
        public string sysname;
        public bool allow;
        public ACL_SUB_FEATURE_TYPE[] subfeature;
        public ACL_PROPERTY_TYPE[] settingconstraints;
    }

    public class ACL_SUB_FEATURE_TYPE
    {
        public string sysname;
        public bool allow;
        public ACL_DETAIL_TYPE[] details;
    }

    public class ACL_DETAIL_TYPE
    {
        public string sysname;
        public bool Value;
    }

    public class ACL_PROPERTY_TYPE
    {
        public string sysname;
        public ACL_SETTING_TYPE[] setting;
    }

    public class ACL_SETTING_TYPE
    {
        public string sysname;
        public bool Value;
    }

    public class LIMITS_TYPE
    {
        public string sysname;
        public PROPERTY_LIMIT_TYPE[] property;
    }

    public class PROPERTY_LIMIT_TYPE
    {
        public string sysname;
        public LIMIT_TYPE[] limit;
    }

    public class LIMIT_TYPE
    {
        public string sysname;
        public string Value;
    }
}
