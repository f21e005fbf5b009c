using NUnit.Framework;
using Osa.MfpWebService;
using PrintControl.Common;

/// <summary>
/// The user's ACL and limits that UserManager builds from the MFP's own at log-in.
/// </summary>
[TestFixture]
public class UserManagerTests
{
    [Test]
    public void AFeatureWithoutSettingsIsPassedOnWithout()
    {
        var baseAcl = new ACL_DOC_TYPE { mfpfeature = new[] {
            new ACL_MAIN_FEATURE_TYPE { sysname = "COPY" },
            new ACL_MAIN_FEATURE_TYPE { sysname = "PRINT", settingconstraints = new[] { new ACL_PROPERTY_TYPE { sysname = "COLOR-MODE" } } } } };
        var noColour = new Restrictions();
        noColour.RestrictionList.Add(new Restriction { FunctionType = "FULLCOLOR_COPY", RestrictionCode = "-1" });
        noColour.RestrictionList.Add(new Restriction { FunctionType = "FULLCOLOR_PRINT", RestrictionCode = "-1" });
        ACL_DOC_TYPE acl = new UserManager().GetUserACL("10001", baseAcl, noColour);
        Assert.IsNull(acl.mfpfeature[0].settingconstraints);
        Assert.IsNull(acl.mfpfeature[1].settingconstraints[0].setting);
    }

    [Test]
    public void AMissingLimitPropertyIsSkipped()
    {
        var baseLimits = new[] { new LIMITS_TYPE { sysname = "COPY", property = new[] {
            null, new PROPERTY_LIMIT_TYPE { sysname = "COLOR-MODE", limit = new[] { new LIMIT_TYPE { sysname = "MONOCHROME" } } } } } };
        LIMITS_TYPE[] limits = new UserManager().GetUserLimits(baseLimits, new Restrictions());
        Assert.IsNull(limits[0].property[0]);
        Assert.AreEqual("MONOCHROME", limits[0].property[1].limit[0].sysname);
    }
}
