/*
 * Builds the per-user feature permissions and usage limits that the device web service returns. It
 * copies a base tree supplied by the caller into fresh objects and then overrides the copied
 * values. GetUserACL walks features, subfeatures, details and setting constraints, allows
 * everything by default, denies a fixed set of settings-menu details, and then hands each feature
 * to GetUserMainFeature. GetUserMainFeature switches off the colour-mode settings that the
 * restrictions do not grant. GetUserLimits rebuilds the limits tree the same way and fills every
 * limit from the restrictions, looking up job and function ids only for colour-mode properties.
 * The first GetUserLimits overload loads the restrictions by login id and device address, while
 * GetUserACL takes them as given.
 */
using System;
using PrintControl.Common;
using Osa.MfpWebService; 

/// <summary>
/// Has no fields, so calls on one instance do not affect each other; each method works only on its
/// arguments and the objects it builds.
/// </summary>
public class UserManager
{
    public UserManager()
	{
	}

    /// <summary>
    /// Ignores accid and returns a newly constructed LoginScreenType holding whatever defaults its
    /// constructor sets.
    /// </summary>
    public LoginScreenType GetLoginScreen(string accid)
    {
        LoginScreenType type = new LoginScreenType();
        return type;
    }

    //获得终端功能权限： GetClientACL
    public Osa.MfpWebService.ACL_DOC_TYPE GetUserACL(string accid, Osa.MfpWebService.ACL_DOC_TYPE baseAcl, Restrictions restrictions)
    {
        // Every level of the result is a new object, so the allow and value flags set below change
        // only the copy and leave the flags in baseAcl's detail and setting entries as they were.
        Osa.MfpWebService.ACL_DOC_TYPE userAcl = new ACL_DOC_TYPE();

        userAcl.userinfo = new CREDENTIALS_BASE_TYPE();

        // Only the account id is carried into userinfo; no other credential field is filled.
        userAcl.userinfo.accountid = accid;

        // A base with no feature list gives a result with the account id and a null feature list.
        // If baseAcl itself is null, this check throws.
        if (baseAcl.mfpfeature == null)
        {
            userAcl.mfpfeature = null;
            return userAcl;
        }
        else
        {
            // The copy has the same length and order as the base list, so index i names the same
            // feature in both.
            userAcl.mfpfeature = new ACL_MAIN_FEATURE_TYPE[baseAcl.mfpfeature.Length];
        }
       
        
        for (int i = 0; i < baseAcl.mfpfeature.Length; i++)
        {
            userAcl.mfpfeature[i] = new ACL_MAIN_FEATURE_TYPE();

            // The feature name is copied unchanged, and GetUserMainFeature later switches on it,
            // so this exact value decides which colour rules apply.
            userAcl.mfpfeature[i].sysname = baseAcl.mfpfeature[i].sysname;

            if (baseAcl.mfpfeature[i].subfeature == null)
	        {
            	// This sets the base entry's own null subfeature, so the user entry's subfeature
            	// stays unset, which is also null.
            	baseAcl.mfpfeature[i].subfeature = null;
	        }
            else
            {
                // Sized like the base subfeature list; the loop below fills every slot, so none
                // stays null.
                userAcl.mfpfeature[i].subfeature = new ACL_SUB_FEATURE_TYPE[baseAcl.mfpfeature[i].subfeature.Length];

                for (int j = 0; j < baseAcl.mfpfeature[i].subfeature.Length; j++)
                {
                    ACL_SUB_FEATURE_TYPE subfeature = new ACL_SUB_FEATURE_TYPE();

                    subfeature.sysname = baseAcl.mfpfeature[i].subfeature[j].sysname;

                    // Every copied subfeature is allowed, whatever the base entry says.
                    subfeature.allow = true;

                    // A null details list stays null rather than becoming an empty array.
                    if (baseAcl.mfpfeature[i].subfeature[j].details == null)
	                {
                        subfeature.details = null;
	                }
                    else
                    {
                        subfeature.details = new ACL_DETAIL_TYPE[baseAcl.mfpfeature[i].subfeature[j].details.Length];

                        for (int k = 0; k < baseAcl.mfpfeature[i].subfeature[j].details.Length; k++)
                        {
                            ACL_DETAIL_TYPE details = new ACL_DETAIL_TYPE();

                            details.sysname = baseAcl.mfpfeature[i].subfeature[j].details[k].sysname;

                            // Each detail starts allowed, and the checks below only ever turn a
                            // value off; the first branch that matches decides the value. For
                            // example, NETWORK-SETTINGS is denied under SETTINGS/SYSTEM-SETTINGS
                            // and under SETTINGS/WEB-SETTINGS, but it stays true under any other
                            // subfeature.
                            details.Value = true;

                            // OSA-SETTINGS is always denied, under whatever feature it appears.
                            if (details.sysname == "OSA-SETTINGS")
                            {
                                details.Value = false;
                            }

                            //系统设置模式内部要把一些详细设置权限删除
                            else if (baseAcl.mfpfeature[i].sysname == "SETTINGS"
                            & baseAcl.mfpfeature[i].subfeature[j].sysname == "SYSTEM-SETTINGS"
                            & (details.sysname == "USER-CONTROL"
                                || details.sysname == "ENERGY-SAVE"
                                || details.sysname == "OPERATION-SETTINGS"
                                || details.sysname == "DEVICE-SETTINGS"
                                || details.sysname == "COPY-SETTINGS"
                                || details.sysname == "NETWORK-SETTINGS"
                                || details.sysname == "PRINTER-SETTINGS"
                                || details.sysname == "IMAGESEND-OPERATION-SETTINGS"
                                || details.sysname == "IMAGESEND-SCANNER-SETTINGS"
                                || details.sysname == "IMAGESEND-IFAX-SETTINGS"
                                || details.sysname == "IMAGESEND-FAX-SETTINGS"
                                || details.sysname == "IMAGESEND-FAX2-SETTINGS"
                                || details.sysname == "DOC-FILING-SETTINGS"
                                || details.sysname == "LIST-PRINT-ADMIN"
                                || details.sysname == "SECURITY-SETTINGS"
                                || details.sysname == "PRODUCT-KEY"
                                || details.sysname == "ESCP-SETTINGS"
                                || details.sysname == "ENABLE-DISABLE-SETTINGS"
                                || details.sysname == "FIELD-SUPPORT-SYSTEM"
                                || details.sysname == "CHANGE-ADMIN-PASSWORD"
                                || details.sysname == "RETENTION-CALLING")
                                )
                            {
                                // Reached only when the feature is SETTINGS, the subfeature is
                                // SYSTEM-SETTINGS and the detail is one of the listed names. The
                                // == comparison is ordinal, so case must match exactly.
                                details.Value = false;
                            }
                            else if (baseAcl.mfpfeature[i].sysname == "SETTINGS"
                                & baseAcl.mfpfeature[i].subfeature[j].sysname == "WEB-SETTINGS"
                                & (details.sysname == "POWER-RESET"
                                    || details.sysname == "MACHINE-ID"
                                    || details.sysname == "APPLICATION-SETTINGS"
                                    || details.sysname == "REGISTER-PRE-SET-TEXT"
                                    || details.sysname == "NETWORK-SETTINGS"
                                    || details.sysname == "EMAIL-ALERT"
                                    || details.sysname == "JOB-LOG"
                                    || details.sysname == "PORT-SETTINGS"
                                    || details.sysname == "STORAGE-BACKUP"
                                    || details.sysname == "CUSTOM-LINKS"
                                    || details.sysname == "OPERATION-MANUAL-DOWNLOAD")
                                  )
                            { 
                                // The same rule applies to the WEB-SETTINGS subfeature of
                                // SETTINGS, using its own list. A detail under SETTINGS named in
                                // neither list stays allowed.
                                details.Value = false;
                            }

                            subfeature.details[k] = details;
                        }
                    }
                    // The copy is stored at the same index j, which keeps subfeatures aligned with
                    // the base.
                    userAcl.mfpfeature[i].subfeature[j] = subfeature;
                }
            }

           
            // A null constraint list stays null. GetUserMainFeature then reads it as empty and
            // finds no colour-mode setting to change for this feature.
            if (baseAcl.mfpfeature[i].settingconstraints == null)
                userAcl.mfpfeature[i].settingconstraints = null;
            else
            {
                // Sized like the base list; each slot receives a new constraint below, even when
                // that constraint's setting list is null.
                userAcl.mfpfeature[i].settingconstraints = new ACL_PROPERTY_TYPE[baseAcl.mfpfeature[i].settingconstraints.Length];
            
                for (int j = 0; j < baseAcl.mfpfeature[i].settingconstraints.Length; j++) {
                    ACL_PROPERTY_TYPE constraint = new ACL_PROPERTY_TYPE();

                    // Constraint names are copied so that GetUserMainFeature can find the
                    // COLOR_MODE entry by name.
                    constraint.sysname = baseAcl.mfpfeature[i].settingconstraints[j].sysname;

                    // 处理property中没有setting子元素的情况
                    if (baseAcl.mfpfeature[i].settingconstraints[j].setting != null)
                    {
                        constraint.setting = new ACL_SETTING_TYPE[baseAcl.mfpfeature[i].settingconstraints[j].setting.Length];

                        for (int k = 0; k < baseAcl.mfpfeature[i].settingconstraints[j].setting.Length; k++)
                        {
                            constraint.setting[k] = new ACL_SETTING_TYPE();
                            constraint.setting[k].sysname = baseAcl.mfpfeature[i].settingconstraints[j].setting[k].sysname;

                            // Every setting starts allowed. GetUserMainFeature may then switch off
                            // the colour-mode entries.
                            constraint.setting[k].Value = true;
                        }
                    }
                    else
                    {
                        constraint.setting = null;
                    }
                
                    userAcl.mfpfeature[i].settingconstraints[j] = constraint;
                }
            }
            

            // The next assignment overwrites this base value, so every feature in the result is
            // allowed.
            userAcl.mfpfeature[i].allow = baseAcl.mfpfeature[i].allow;

            //因为我们的mfpfeature[i].allow没有赋值，需要赋true
            userAcl.mfpfeature[i].allow = true;

            // Restrictions only change the colour-mode settings of COPY, PRINT, SCAN_TO_HDD and
            // DOC_FILING_PRINT; any other feature is returned as it is.
            userAcl.mfpfeature[i] = GetUserMainFeature(userAcl.mfpfeature[i], restrictions);
        }

        // Features come back in base order, one copy for each base entry.
        return userAcl;
    }

    /// <summary>
    /// 权限限制的核心算法
    /// </summary>
    /// <param name="user_main_feature"></param>
    /// <param name="restrictions"></param>
    /// <returns></returns>
    private ACL_MAIN_FEATURE_TYPE GetUserMainFeature(ACL_MAIN_FEATURE_TYPE user_main_feature, Restrictions restrictions)
    {
        // 彩色选项
        ACL_SETTING_TYPE color = null;
        // isLimit is never set to true, so the color.Value = true branches below never run.
        bool isLimit = false;             //这一句无意义，暂且存放

        // Logs the feature name on every call, before any rule is applied.
        LogHelper.WriteInfoLog("UserManager.GetUserMainFeature:" + "user_main_feature.sysname:" + user_main_feature.sysname);

        // Case labels are UtilCommon constants. A feature name that matches none of them falls to
        // default and is returned unchanged.
        switch (user_main_feature.sysname)
        {
            // COPY checks only the Copy job. If Permission is not granted, every MONOCHROME
            // setting under COLOR_MODE is turned off, and FullColor separately governs FULL_COLOR.
            // Example: Permission granted and FullColor refused leaves MONOCHROME true and sets
            // FULL_COLOR false.
            case (UtilCommon.MFPFeature.COPY):

                //copymaxcolor 
                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.Copy, (int)UtilCommon.ResFunction.Permission))
                {
                    // A null constraint or setting list is read as an empty array, so a feature
                    // without them passes through unchanged.
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.MONOCHROME))
                                {
                                    aclsetting.Value = false;
                                    // color keeps the last MONOCHROME setting that was turned off;
                                    // only the isLimit branches read it.
                                    color = aclsetting;
                                }
                            }
                        }
                    }
                }

                // Checked on its own, whatever the Permission result was, so both colour modes can
                // end up off for the same feature.
                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.Copy, (int)UtilCommon.ResFunction.FullColor))
                {
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.FULL_COLOR))
                                {
                                    // Only settings named FULL_COLOR under a COLOR_MODE constraint
                                    // change; any other setting keeps the true value given by
                                    // GetUserACL.
                                    aclsetting.Value = false;
                                }
                            }
                        }
                    }
                }
                else if (isLimit && color != null) {
                    color.Value = true;
                }
                break;

            case (UtilCommon.MFPFeature.PRINT):
                // Print and MFPOriginalPrint are alternatives: a mode is turned off only when
                // neither of them grants it.
                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.Print, (int)UtilCommon.ResFunction.Permission) && 
                    !UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.MFPOriginalPrint, (int)UtilCommon.ResFunction.Permission))//如果权限设置中没有发现该权限，将彩色去除
                {
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.MONOCHROME))
                                {
                                    aclsetting.Value = false;
                                    color = aclsetting;
                                }
                            }
                        }
                    }
                }

                // Example: if Print refuses FullColor but MFPOriginalPrint grants it, the
                // condition is false and FULL_COLOR stays true.
                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.Print, (int)UtilCommon.ResFunction.FullColor) &&
                    !UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.MFPOriginalPrint, (int)UtilCommon.ResFunction.FullColor))
                {
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.FULL_COLOR))
                                {
                                    aclsetting.Value = false;
                                }
                            }
                        }
                    }
                }
                else if (isLimit && color != null) {
                    color.Value = true;
                }
                break;

            case (UtilCommon.MFPFeature.SCAN_TO_HDD):
                // Scan and DocumentFiling are alternatives: a mode is turned off only when neither
                // of them grants it.
                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.Scan, (int)UtilCommon.ResFunction.Permission) &&
                    !UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.DocumentFiling, (int)UtilCommon.ResFunction.Permission))//如果权限设置中没有发现该权限，将彩色去除
                {
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.MONOCHROME))
                                {
                                    aclsetting.Value = false;
                                    color = aclsetting;
                                }
                            }
                        }
                    }
                }

                // As with PRINT, one grant from either Scan or DocumentFiling is enough to keep
                // FULL_COLOR on.
                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.Scan, (int)UtilCommon.ResFunction.FullColor) &&
                    !UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.DocumentFiling, (int)UtilCommon.ResFunction.FullColor))
                {
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.FULL_COLOR))
                                {
                                    aclsetting.Value = false;
                                }
                            }
                        }
                    }
                }
                else if (isLimit && color != null)
                {
                    color.Value = true;
                }
                break;

            case (UtilCommon.MFPFeature.DOC_FILING_PRINT):
                // DOC_FILING_PRINT checks only the DocumentFilingPrint job, using the same two
                // steps as COPY.
                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.DocumentFilingPrint, (int)UtilCommon.ResFunction.Permission))//如果权限设置中没有发现该权限，将彩色去除
                {
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.MONOCHROME))
                                {
                                    aclsetting.Value = false;
                                    color = aclsetting;
                                }
                            }
                        }
                    }
                }

                if (!UtilCommon.GetResAclFromRestrictions(restrictions, (int)UtilCommon.ResJob.DocumentFilingPrint, (int)UtilCommon.ResFunction.FullColor))
                {
                    foreach (ACL_PROPERTY_TYPE aclpro in user_main_feature.settingconstraints ?? new ACL_PROPERTY_TYPE[0])
                    {
                        if (aclpro.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                        {
                            foreach (ACL_SETTING_TYPE aclsetting in aclpro.setting ?? new ACL_SETTING_TYPE[0])
                            {
                                if (aclsetting.sysname.Equals(UtilCommon.MFPFeature.FULL_COLOR))
                                {
                                    aclsetting.Value = false;
                                }
                            }
                        }
                    }
                }
                else if (isLimit && color != null)
                {
                    color.Value = true;
                }
                break;

            default:
                // Features outside the four cases keep every colour setting allowed.
                break;
        }

        // Returns the same object it was given, changed in place; GetUserACL stores it back at the
        // same index.
        return user_main_feature;
    }


    //user 限制  
    public Osa.MfpWebService.LIMITS_TYPE[] GetUserLimits(string accid, string ipAddress, Osa.MfpWebService.LIMITS_TYPE[] baseLimits)
    {
        // Looks up the restrictions from the login id and the device address; the rest of the work
        // is done by the overload that takes restrictions directly.
        Restrictions restrictions = SharpWebUtility.GetUserRestrictionsByMfpLoginId(accid, ipAddress);

        return GetUserLimits(baseLimits, restrictions);
    }

    /// <summary>
    /// Rebuilds the limits tree with the same shape. Each limit value comes from the restrictions,
    /// not from the base value.
    /// </summary>
    public Osa.MfpWebService.LIMITS_TYPE[] GetUserLimits(Osa.MfpWebService.LIMITS_TYPE[] baseLimits, Restrictions restrictions)
    {
        // A null baseLimits throws here.
        Osa.MfpWebService.LIMITS_TYPE[] userLimits = new Osa.MfpWebService.LIMITS_TYPE[baseLimits.Length];

        // The copy keeps base order, so index i names the same feature in both arrays.
        for (int i = 0; i < baseLimits.Length; i++)
        {
            Osa.MfpWebService.LIMITS_TYPE featureLimits = new LIMITS_TYPE();
            featureLimits.sysname = baseLimits[i].sysname;

            // 处理null的情况，我们的web服务不允许为null
            if (baseLimits[i].property == null)
                featureLimits.property = null;
            else
            {
                // Sized from the base property array and read with the same index j, so both
                // arrays stay aligned.
                featureLimits.property = new PROPERTY_LIMIT_TYPE[baseLimits[i].property.Length];
            
                for (int j = 0; j < featureLimits.property.Length; j++)  //pc端发送的数据里面，property数组中有null： System.NullReferenceException - Object reference not set to an instance of an object.
                {
                    // A null element in the property array is skipped and stays null in the copy.
                    if (baseLimits[i].property[j] == null)
                        continue;
                    PROPERTY_LIMIT_TYPE property_limit = new PROPERTY_LIMIT_TYPE();

                    property_limit.sysname = baseLimits[i].property[j].sysname;
                    // 处理null的情况，我们的web服务不允许为null
                    if (baseLimits[i].property[j].limit == null)
                        property_limit.limit = null;
                    else
                    {
                        property_limit.limit = new LIMIT_TYPE[baseLimits[i].property[j].limit.Length];

                        // Each limit of the property is filled separately. For COLOR_MODE, the
                        // limit's own name, together with the feature name, selects the job and
                        // function ids.
                        for (int k = 0; k < baseLimits[i].property[j].limit.Length; k++)
                        {
                            UtilCommon.MFPJob mfpJob;
                            //只有彩色需要获取resView
                            if (property_limit.sysname.Equals(UtilCommon.MFPFeature.COLOR_MODE))
                                mfpJob = GetMFPJobInfoByLimitsType(baseLimits[i], baseLimits[i].property[j].limit[k]);
                            else
                                mfpJob = new UtilCommon.MFPJob(-1, -1);

                            LIMIT_TYPE limit = new LIMIT_TYPE();
                            limit.sysname = baseLimits[i].property[j].limit[k].sysname;
                            int funcId = -1;
                            // A missing function id is passed as -1.
                            if (mfpJob.FunctionId != null)
                                funcId = Convert.ToInt32(mfpJob.FunctionId);

                            // For a non-colour property, this call gets the ids carried by
                            // MFPJob(-1, -1), so every such limit asks the restrictions with the
                            // same pair of ids.
                            int limitValue = UtilCommon.GetResLimitsFromRestrictions(restrictions, mfpJob.JobId, funcId);
                            // The web service type holds limit values as strings, so the integer
                            // is stored as its ToString text.
                            limit.Value = limitValue.ToString();

                            property_limit.limit[k] = limit;
                        }
                    }
                    // Skipped null slots never reach this line, so they stay null in the copy.
                    featureLimits.property[j] = property_limit;
                }
            }

            userLimits[i] = featureLimits;
        }
        // One entry for each base feature, in the same order, with names and array shapes matching
        // the base.
        return userLimits;
    }

    // 获取该终端功能条目基本限制信息
    private UtilCommon.MFPJob GetMFPJobInfoByLimitsType(LIMITS_TYPE featureLimits, LIMIT_TYPE limit)
    {
        // Passes only the feature name and the limit name; the feature's property list is not
        // consulted, and UtilCommon.GetMFPJob decides which ids come back.
        return UtilCommon.GetMFPJob(featureLimits.sysname, limit.sysname);
    }

}
