/*
 * Shared helpers for the MFP pages. GetMFPJob turns an MFP limit's feature and colour names into a
 * job id and function id. Other methods map job/function pairs to a restriction function type and
 * read a permission flag or numeric limit from a user's Restrictions. The rest check whether a
 * printer is registered by serial number or IP and read login-related flags from the app settings.
 * Restriction lookups take the first case-insensitive function-type match and fall back to
 * permissive defaults (allowed, limit 10000) when nothing matches.
 */
using System;
using System.Collections.Generic;

using PrintControl.Entity;
using PrintControl.Business;
using PrintControl.BO;
using System.Web;
using System.Configuration;
using PrintControl.Common;

public class UtilCommon
{
    /// <summary>
    /// Immutable pair of job id and optional function id; a null FunctionId means the limit names
    /// no colour mode.
    /// </summary>
    public struct MFPJob
    {
        private readonly int? _intFunctionId;
        private readonly int _intJobId;
        public MFPJob( int intJobId, int? intFunctionId)
        {
            this._intJobId = intJobId;
            this._intFunctionId = intFunctionId;
        }
        public int JobId
        {
            get { return _intJobId; }
        }
        public int? FunctionId
        {
            get { return _intFunctionId; }
        }
    }

    /// <summary>
    /// The MFP's sysnames of the features, setting and values the user's ACL and limits change.
    /// </summary>
    public static class MFPFeature
    {
        public const string COPY = "COPY";
        public const string PRINT = "PRINT";
        public const string SCAN_TO_HDD = "SCAN-TO-HDD";
        public const string DOC_FILING_PRINT = "DOC-FILING-PRINT";
        public const string COLOR_MODE = "COLOR-MODE";
        public const string MONOCHROME = "MONOCHROME";
        public const string FULL_COLOR = "FULL-COLOR";
    }

    /// <summary>
    /// Job ids of the restriction checks: 1 copy; 2, 3, 5 print; 4, 6 scan.
    /// </summary>
    public enum ResJob
    {
        Copy = 1,
        Print = 2,
        MFPOriginalPrint = 3,
        Scan = 4,
        DocumentFilingPrint = 5,
        DocumentFiling = 6
    }

    /// <summary>
    /// Function ids of the restriction checks: 1 single colour, 2 full colour.
    /// </summary>
    public enum ResFunction
    {
        Permission = 1,
        FullColor = 2
    }

    /// <summary>
    /// The job and function of one MFP limit: the limits' feature gives the job, the colour value
    /// the function ("MONOCHROME" single colour, "FULL-COLOR" full colour, others none).
    /// An unknown feature gives job -1.
    /// </summary>
    public static MFPJob GetMFPJob(string limitsSysname, string limitSysname)
    {
        // SCAN-TO-HDD maps to DocumentFiling (6), not Scan (4), and a null or unknown feature
        // falls to the default -1.
        int jobId;
        switch (limitsSysname)
        {
            case MFPFeature.COPY:
                jobId = (int)ResJob.Copy;
                break;
            case MFPFeature.PRINT:
                jobId = (int)ResJob.Print;
                break;
            case MFPFeature.SCAN_TO_HDD:
                jobId = (int)ResJob.DocumentFiling;
                break;
            case MFPFeature.DOC_FILING_PRINT:
                jobId = (int)ResJob.DocumentFilingPrint;
                break;
            default:
                jobId = -1;
                break;
        }
        int? functionId = null;
        // Example: ("COPY", "FULL-COLOR") gives job 1, function 2; ("SCAN-TO-HDD", "COLOR-MODE")
        // gives job 6, function null.
        if (limitSysname == MFPFeature.MONOCHROME)
        {
            functionId = (int)ResFunction.Permission;
        }
        else if (limitSysname == MFPFeature.FULL_COLOR)
        {
            functionId = (int)ResFunction.FullColor;
        }
        return new MFPJob(jobId, functionId);
    }

    public static void SaveJobRecord(int userid, MFPJob mfpjob, string pageType, int pageNum, int paperCount, int copyCount, int Duplex, string serialNumber)
    {
        int jobType;
        // An empty pageType gives job type 26; any other value, null included, gives 27.
        if (pageType == "")
        {
            jobType = 26;
        }
        else
        {
            jobType = 27;
        }
        // Both flags are fixed at 0, so the later checks on them always take the same branch.
        int a4flg = 0;
        int duplexFlag = 0;
        int type = jobType;
        if (type == 2 && a4flg.Equals(1))
        {
            type = 3;
        }
        int orderId = -1;
        int resultFlg = -1;
        decimal a4Unit = 0.0m;
        decimal a4x2Unit = 0.0m;
        decimal Unit = 0.0m;
        decimal pageDouble = 0.0m;
        // With duplexFlag 0 all units become 1.0, so pageDouble is 1.0 whether or not the function
        // is single colour.
        if (duplexFlag.Equals(0))
        {
            a4Unit = 1.0m;
            a4x2Unit = 1.0m;
            Unit = 1.0m;
            pageDouble = (mfpjob.FunctionId == (int)ResFunction.Permission ? a4x2Unit : Unit);
        }
        else
        {
            a4Unit = 0.0m;
            pageDouble = 1.0m;
        }


        // jobType is 26 or 27 here, so the halving branch is not taken and totalPoints equals
        // paperCount + pageNum; paperCount 4 and pageNum 10 give 14.
        decimal totalPoints = (jobType.Equals(2) && a4flg.Equals(0) ? paperCount / 2.0m * a4Unit + pageNum / 2 * pageDouble
            : paperCount * a4Unit + pageNum * pageDouble);
        // Fifteen entries; a null FunctionId becomes an empty string, and indexes 12 to 14 are set
        // again below.
        object[] ArrJobInfo =
                {
                    userid.ToString(),
                    orderId.ToString(),
                    mfpjob.JobId.ToString(),
                    mfpjob.FunctionId.ToString(),
                    jobType.ToString(),
                    pageNum.ToString(),
                    serialNumber,
                    DateTime.Now,
                    paperCount.ToString(),
                    copyCount.ToString(),
                    Duplex.ToString(),
                    totalPoints.ToString(),
                    resultFlg.ToString(),
                    "0", "0"
                };
        ArrJobInfo[12] = resultFlg.ToString();
        int pageNumTemp = pageNum, paperCountTemp = paperCount;

        // Halving with integer division (5 pages to 2) applies only to job type 2; with 26 or 27,
        // indexes 13 and 14 receive pageNum and paperCount unchanged.
        if (jobType.Equals(2))
        {
            pageNumTemp = pageNum / 2;
            paperCountTemp = paperCount / 2;
        }
        ArrJobInfo[13] = pageNumTemp.ToString();
        ArrJobInfo[14] = paperCountTemp.ToString();
    }
    /// <summary>
    /// 校验是否有功限
    /// </summary>
    /// <param name="restrictions"></param>
    /// <param name="jobId"></param>
    /// <param name="funId"></param>
    /// <returns></returns>
    public static bool GetResAclFromRestrictions(Restrictions restrictions, int jobId, int funId)
    {
        // Copy and the print jobs need function 1 or 2; any other funId breaks out and counts as
        // allowed. Jobs 7 and 8 have no ResJob member but map to SCAN and FAXSEND.
        switch (jobId)
        {
            case (int)ResJob.Copy:
                if (funId == (int)ResFunction.Permission)
                {
                    return GetResAclFromRestrictions(restrictions, "SINGLECOLOR_COPY");
                }
                if (funId == (int)ResFunction.FullColor)
                {
                    return GetResAclFromRestrictions(restrictions, "FULLCOLOR_COPY");
                }
                break;
            case (int)ResJob.Print:
            case (int)ResJob.MFPOriginalPrint:
            case (int)ResJob.DocumentFilingPrint:
                if (funId == (int)ResFunction.Permission)
                {
                    return GetResAclFromRestrictions(restrictions, "SINGLECOLOR_PRINT");
                }
                if (funId == (int)ResFunction.FullColor)
                {
                    return GetResAclFromRestrictions(restrictions, "FULLCOLOR_PRINT");
                }
                break;
            case (int)ResJob.Scan:
            case (int)ResJob.DocumentFiling:
            case 7:
                return GetResAclFromRestrictions(restrictions, "SCAN");
            case 8:
                return GetResAclFromRestrictions(restrictions, "FAXSEND");
        }
        //如果获取失败，则默认为拥有权限
        return true;
    }

    public static bool GetResAclFromRestrictions(Restrictions restrictions, string functionType)
    {
        // Only the first entry whose function type matches ignoring case decides the result.
        foreach (var limit in restrictions.RestrictionList)
        {

            if (limit.FunctionType.ToUpper() == functionType.ToUpper())
            {
                // A restriction code of "-1" denies the function; any other code, including null
                // or empty, allows it.
                return limit.RestrictionCode != "-1";
            }
        }
        return true;
    }

    /// <summary>
    /// 获取用户对应的功限值
    /// </summary>
    /// <param name="restrictions"></param>
    /// <param name="jobId"></param>
    /// <param name="funId"></param>
    /// <returns></returns>
    public static int GetResLimitsFromRestrictions(Restrictions restrictions, int jobId, int funId)
    {
        // Uses the same job/function-to-type mapping as the permission overload above, with 10000
        // as the fallback limit.
        switch (jobId)
        {
            case (int)ResJob.Copy:
                if (funId == (int)ResFunction.Permission)
                {
                    return GetResLimitsFromRestrictions(restrictions, "SINGLECOLOR_COPY");
                }
                if (funId == (int)ResFunction.FullColor)
                {
                    return GetResLimitsFromRestrictions(restrictions, "FULLCOLOR_COPY");
                }
                break;
            case (int)ResJob.Print:
            case (int)ResJob.MFPOriginalPrint:
            case (int)ResJob.DocumentFilingPrint:
                if (funId == (int)ResFunction.Permission)
                {
                    return GetResLimitsFromRestrictions(restrictions, "SINGLECOLOR_PRINT");
                }
                if (funId == (int)ResFunction.FullColor)
                {
                    return GetResLimitsFromRestrictions(restrictions, "FULLCOLOR_PRINT");
                }
                break;
            case (int)ResJob.Scan:
            case (int)ResJob.DocumentFiling:
            case 7:
                return GetResLimitsFromRestrictions(restrictions, "SCAN");
            case 8:
                return GetResLimitsFromRestrictions(restrictions, "FAXSEND");
        }
        //如果获取失败，则默认为10000
        return 10000;

    }

    public static int GetResLimitsFromRestrictions(Restrictions restrictions, string functionType)
    {
        int intValue;
        foreach (var limit in restrictions.RestrictionList)
        {

            // Example codes: "250" gives 250, "-1" gives 0 (forbidden), "0", "" or "abc" give
            // 10000; other negatives such as "-5" are returned as they are.
            if (limit.FunctionType.ToUpper() == functionType.ToUpper())
            {
                if (string.IsNullOrEmpty(limit.RestrictionCode))
                {
                    return 10000;
                }
                if (!int.TryParse(limit.RestrictionCode, out intValue))
                {
                    intValue = 10000;
                }
                if (intValue == 0)
                {
                    return 10000;
                }
                else if (intValue == -1)
                {
                    return 0;
                }
                else
                {
                    return intValue;
                }


            }
        }
        // No entry for the function type means the 10000 default.
        return 10000;

    }


    /// <summary>
    /// 获取用户功限
    /// </summary>
    /// <param name="accid"></param>
    /// <param name="ipAddress"></param>
    /// <param name="colorCopyLimits"></param>
    /// <param name="monoCopyLimits"></param>
    /// <param name="colorPrintLimits"></param>
    /// <param name="monoPrintLimits"></param>
    /// <param name="scanLimits"></param>
    /// <param name="faxLimits"></param>
    public static void GetUserLimits(string accid, string ipAddress,
        out int colorCopyLimits, out int monoCopyLimits, out int colorPrintLimits,
        out int monoPrintLimits, out int scanLimits, out int faxLimits)
    {
        // The restrictions are fetched once and shared by the six lookups; any missing function
        // type yields 10000 in its out value.
        var restrictions = SharpWebUtility.GetUserRestrictionsByMfpLoginId(accid, ipAddress);

        monoCopyLimits = GetResLimitsFromRestrictions(restrictions, "SINGLECOLOR_COPY");
        colorCopyLimits = GetResLimitsFromRestrictions(restrictions, "FULLCOLOR_COPY");
        monoPrintLimits = GetResLimitsFromRestrictions(restrictions, "SINGLECOLOR_PRINT");
        colorPrintLimits = GetResLimitsFromRestrictions(restrictions, "FULLCOLOR_PRINT");
        scanLimits = GetResLimitsFromRestrictions(restrictions, "SCAN");
        faxLimits = GetResLimitsFromRestrictions(restrictions, "FAXSEND");
    }
    /// <summary>
    /// 单独按序列号获取一台机器是否注册
    /// </summary>
    /// <param name="serialNumber"></param>
    /// <returns></returns>
    public static bool IsMfpExistInDbBySerialNumber(string serialNumber)
    {
        // An empty serial number returns false without querying the printer table.
        if (string.IsNullOrEmpty(serialNumber))
        {
            return false;
        }
        var mfp = PrintersBLL.GetPrinterByMfpSerialNumber(serialNumber);
        return (mfp != null);
    }
    /// <summary>
    /// 单独按IP地址，获取一台机器是否拥有注册过
    /// </summary>
    /// <param name="ip"></param>
    /// <returns></returns>
    public static bool IsMfpExistInDbByIp(string ip)
    {
        if (string.IsNullOrEmpty(ip))
        {
            return false;
        }

        var mfp = PrintersBLL.GetPrinterByPrinterIP(ip);
        return (mfp != null);
    }

    /// <summary>
    /// 获取MFP是否已经注册,根据序列号和MFP的通讯IP地址
    /// </summary>
    /// <param name="sn"></param>
    /// <param name="ip"></param>
    /// <returns></returns>
    public static bool IsRegisteredMfp(string sn, string ip)
    {
        // Both values are required. The printer is found by serial number, then its stored IP must
        // equal ip exactly, so a known serial reporting from another address returns false.
        if (string.IsNullOrEmpty(sn) || string.IsNullOrEmpty(ip))
        {
            return false;
        }
        var mfp = PrintersBLL.GetPrinterByMfpSerialNumber(sn);
        if (mfp == null)
        {
            return false;
        }
        return (mfp.PrinterIP == ip);
    }

    /// <summary>
    /// 序列号是否存在
    /// </summary>
    /// <param name="sn"></param>
    /// <returns></returns>
    public static bool IsSerialNumberExist(string sn)
    {
        return IsMfpExistInDbBySerialNumber(sn);
    }

    /// <summary>
    /// 刷卡登录
    /// </summary>
    public static string GetICCardLoginFlg
    {
        get
        {
            // Returns the raw setting text, or "false" when the key is missing or empty.
            string flg = System.Web.Configuration.WebConfigurationManager.AppSettings["ICCardLogin"];
            if (string.IsNullOrEmpty(flg))
            {
                return "false";
            }
            return flg;
        }
    }

    /// <summary>
    /// 刷卡按钮（未配置或为true时显示）
    /// </summary>
    public static bool GetICCardFlg
    {
        get
        {
            string flg = System.Web.Configuration.WebConfigurationManager.AppSettings["ICCardLogin"];
            // Reads the same key as GetICCardLoginFlg but treats a missing value as true. The
            // compare is case-sensitive, so "True" hides the button.
            return (string.IsNullOrEmpty(flg) || flg.Equals("true"));
        }
    }
    /// <summary>
    /// 直接登录；如果打印作业为空，则不显示打印列表
    /// </summary>
    public static bool GetDirectLoginNotJobListFlg
    {
        get
        {
            string flg = System.Web.Configuration.WebConfigurationManager.AppSettings["DirectLoginNotJobList"];
            if (string.IsNullOrEmpty(flg))
            {
                return false;
            }
            // Unlike the IC card flags, this compare ignores case, so "TRUE" also enables it.
            return flg.ToLower() == "true";
        }
    }
    /// <summary>
    /// 真正AD系统的登录账号，是否记录用户名=true，默认true
    /// </summary>
    public static bool GetAuthByUserNameFlg
    {
        get
        {
            string flg = System.Web.Configuration.WebConfigurationManager.AppSettings["AuthByUserName"];
            if (string.IsNullOrEmpty(flg))
            {
                return true;
            }
            // A missing setting means true; any value other than "true" in any case means false.
            return flg.ToLower() == "true";
        }
    }
    /// <summary>
    /// 卡的长度，如果为空或者非法，则系统自动默认为10
    /// </summary>
    public static int GetICCardLen
    {
        get
        {
            string len = System.Web.Configuration.WebConfigurationManager.AppSettings["ICCardLen"];
            if (string.IsNullOrEmpty(len))
            {
                return 10;
            }
            try
            {
                // A value that fails to parse, including one out of int range, gives 10; zero or
                // negative numbers parse and are returned as is.
                return int.Parse(len);
            }
            catch (Exception)
            {
                return 10;
            }
        }
    }

    /// <summary>
    /// 密码登录 true||空
    /// </summary>
    public static bool GetNormalLoginFlg
    {
        get
        {
            string flg = System.Web.Configuration.WebConfigurationManager.AppSettings["NormalLogin"];
            // Missing or exactly "true" enables password login; "True" or "false" disables it.
            return (string.IsNullOrEmpty(flg) || flg.Equals("true"));
        }
    }
}
