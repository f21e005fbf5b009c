using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;
using PrintControl.Business;
using PrintControl.Common;

/// <summary>
/// The print control data layer through SharpWebUtility and UtilCommon, on a fresh database made
/// from site/App_Data/schema.sql and sample.sql for each test (MFP 127.0.0.1 = MX0000001; alice
/// 10001 card 1234567890; bob 10002 unlimited, alice's agent, auditor; carol 10003 other group).
/// </summary>
[TestFixture]
public class DataLayerTests
{
    const string Ip = "127.0.0.1";
    static readonly string Data = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../site/App_Data");
    string dir;
    string printerLog;

    [SetUp]
    public void MakeDatabase()
    {
        dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(Data, "schema.sql"), Path.Combine(dir, "schema.sql"));
        DbHelper.DatabasePath = Path.Combine(dir, "printcontrol.db");
        DbHelper.Execute(File.ReadAllText(Path.Combine(Data, "sample.sql")));
        printerLog = Path.Combine(TestContext.CurrentContext.TestDirectory, "printer.log");
        File.Delete(printerLog);
    }

    [TearDown]
    public void RemoveDatabase()
    {
        Directory.Delete(dir, true);
    }

    static List<string> HeldJobs(string mfpLoginId)
    {
        return SharpWebUtility.GetUserFollowMeJobListByUser(mfpLoginId, Ip).JobInfos.Select(j => j.QueueId).ToList();
    }

    [Test]
    public void LoginByNameOrCardGivesItsCodeAndTheRestrictions()
    {
        Restrictions restrictions;
        Assert.AreEqual("0", SharpWebUtility.LoginOnPu("alice", "alice1", Ip, out restrictions));
        Assert.AreEqual(6, restrictions.RestrictionList.Count);
        Assert.AreEqual("1", SharpWebUtility.LoginOnPu("nobody", "x", Ip, out restrictions));
        Assert.AreEqual("2", SharpWebUtility.LoginOnPu("alice", "wrong", Ip, out restrictions));
        Assert.IsNull(restrictions);
        Assert.AreEqual("3", SharpWebUtility.LoginOnPu("carol", "carol1", Ip, out restrictions));
        Assert.IsNull(restrictions);
        Assert.AreEqual("0", SharpWebUtility.LoginOnPu("BlankUser", "", Ip, out restrictions));
        Assert.AreEqual(3, restrictions.RestrictionList.Count);
        Assert.AreEqual("3", SharpWebUtility.LoginOnPu("alice", "alice1", "10.0.0.9"));
        Assert.IsTrue(SharpWebUtility.UserValidate("bob", "bob1"));

        string name;
        Assert.AreEqual("0", SharpWebUtility.LoginOnPU_USB(" 1234567890\r\n", Ip, out name));
        Assert.AreEqual("alice", name);
        Assert.AreEqual("1", SharpWebUtility.LoginOnPU_USB("999", Ip, out name));
        Assert.AreEqual("alice", ICCardData.GetUserInfo("1234567890"));
        Assert.AreEqual("", ICCardData.GetUserInfo("999"));
    }

    [Test]
    public void BindUserCardRefusesAUserWithACard()
    {
        Assert.AreEqual("3", SharpWebUtility.BindUserCard("alice", "alice1", "5555555555"));
        Assert.AreEqual("0", SharpWebUtility.BindUserCard("bob", "bob1", "5555555555"));
        Assert.AreEqual("bob", SharpWebUtility.GetUserNameByCardId("5555555555"));
        Assert.AreEqual("3", SharpWebUtility.BindUserCard("bob", "bob1", "6666666666"));
    }

    [Test]
    public void LimitsComeFromTheStoredRestrictionsAndThePrintersOwnComeFirst()
    {
        int colorCopy, monoCopy, colorPrint, monoPrint, scan, fax;
        UtilCommon.GetUserLimits("10001", Ip, out colorCopy, out monoCopy, out colorPrint, out monoPrint, out scan, out fax);
        CollectionAssert.AreEqual(new[] { 0, 10000, 50, 200, 10000, 0 }, new[] { colorCopy, monoCopy, colorPrint, monoPrint, scan, fax });
        Restrictions alice = SharpWebUtility.GetUserRestrictionsByMfpLoginId("10001", Ip);
        Assert.IsFalse(UtilCommon.GetResAclFromRestrictions(alice, 1, 2));
        Assert.IsTrue(UtilCommon.GetResAclFromRestrictions(alice, 1, 1));

        DbHelper.Execute("INSERT INTO Restrictions VALUES (1, 1, 'SINGLECOLOR_PRINT', '20')");
        Assert.AreEqual(20, UtilCommon.GetResLimitsFromRestrictions(SharpWebUtility.GetUserRestrictions("alice", Ip), 2, 1));
        Assert.IsEmpty(SharpWebUtility.GetUserRestrictionsByMfpLoginId("10002", Ip).RestrictionList);
        Assert.IsNull(SharpWebUtility.GetUserRestrictionsByMfpLoginId("10003", Ip));
        Assert.IsNull(SharpWebUtility.GetUserRestrictionsByMfpLoginId("99999", Ip));
    }

    [Test]
    public void HeldJobsAreListedReleasedToThePrinterAndDeletedOnlyByTheirOwner()
    {
        FileList list = SharpWebUtility.GetUserFollowMeJobListByUser("10001", Ip);
        CollectionAssert.AreEqual(new[] { "101", "00000000000000000000000000000102", "103" }, list.JobInfos.Select(j => j.QueueId));
        Assert.IsNull(SharpWebUtility.GetUserFollowMeJobListByUser("99999", Ip));

        list.JobInfos.RemoveAt(2);
        list.JobInfos[0].Sets = "2";
        list.JobInfos[0].Save = "1";
        Assert.AreEqual("0", SharpWebUtility.SendJobList(Utility.GetSerializerXml(list), Ip));
        StringAssert.Contains(" 101 alice report.pdf 6 2 S 127.0.0.1", File.ReadAllText(printerLog));
        StringAssert.Contains(" 00000000000000000000000000000102 alice scan.tiff 2 2 D 127.0.0.1", File.ReadAllText(printerLog));
        CollectionAssert.AreEqual(new[] { "101", "103" }, HeldJobs("10001"));

        Assert.AreEqual("1", SharpWebUtility.DeleteJob("201", "1"));
        CollectionAssert.AreEqual(new[] { "201", "202" }, HeldJobs("10002"));
        Assert.AreEqual("0", SharpWebUtility.DeleteJob("101;103", "1"));
        Assert.IsEmpty(HeldJobs("10001"));

        Assert.AreEqual("0", SharpWebUtility.PrintAllFollowMeJobByMfpLoginId("10002", Ip));
        Assert.IsEmpty(HeldJobs("10002"));
        Assert.AreEqual("1", SharpWebUtility.PrintAllFollowMeJobByMfpLoginId("10002", "10.0.0.9"));
    }

    [Test]
    public void AnAgentsCardReleasesTheJobsOfTheUsersItActsFor()
    {
        Assert.AreEqual("0", SharpWebUtility.PrintAllCardReleaseJobByUserName("bob", Ip));
        Assert.IsEmpty(HeldJobs("10001"));
        Assert.AreEqual(5, File.ReadAllLines(printerLog).Length);
        Assert.AreEqual("1", SharpWebUtility.PrintAllCardReleaseJobByCardId("999", Ip));
    }

    [Test]
    public void AJobNoLongerHeldOrUnknownIsNotPrinted()
    {
        SharpWebUtility.ReleaseFollowMeJob("202", Ip);
        SharpWebUtility.ReleaseFollowMeJob("202", Ip);
        SharpWebUtility.DeletePrintJob("201");
        SharpWebUtility.ReleaseFollowMeJob("201", Ip);
        SharpWebUtility.ReleaseFollowMeJob("999", Ip);
        Assert.AreEqual(1, File.ReadAllLines(printerLog).Length);
        Assert.AreEqual("D", PrintQueueBLL.GetPrintQueueByID("201").QUEUE_STATUS);
    }

    [Test]
    public void BalanceAndMfpLoginIds()
    {
        bool unlimited;
        decimal balance;
        string fullName;
        SharpWebUtility.GetBalanceByMfploginId("10001", out unlimited, out balance, out fullName);
        Assert.AreEqual(new object[] { false, 25.50m, "Alice Smith" }, new object[] { unlimited, balance, fullName });
        SharpWebUtility.GetBalanceByMfploginId("10002", out unlimited, out balance, out fullName);
        Assert.IsTrue(unlimited);
        SharpWebUtility.GetBalanceByMfploginId("99999", out unlimited, out balance, out fullName);
        Assert.IsNull(fullName);

        Assert.AreEqual("10001", SharpWebUtility.GetUserMfpLoginIdByName("alice"));
        DbHelper.Execute("INSERT INTO Users (UserName, Password) VALUES ('dave', 'dave1')");
        Assert.AreEqual("10004", SharpWebUtility.GetUserMfpLoginIdByName("dave"));
        Assert.AreEqual("dave", SharpWebUtility.GetUserNameByMfpLoginId("10004"));
    }

    [Test]
    public void MfpsAreFoundByIpSerialNumberNameAndGroup()
    {
        Assert.IsTrue(UtilCommon.IsRegisteredMfp("MX0000001", Ip));
        Assert.IsFalse(UtilCommon.IsRegisteredMfp("MX0000001", "10.0.0.9"));
        Assert.IsFalse(UtilCommon.IsSerialNumberExsit("MX0000009"));
        Assert.IsTrue(UtilCommon.IsMfpExistInDbByIp(Ip));
        Assert.IsTrue(SharpWebUtility.MFPIsCanLogin(Ip));
        Assert.AreEqual(Ip, SharpWebUtility.GetPrinterIPByPrinterName("MX-Office"));
        Assert.AreEqual("MX-Office", SharpWebUtility.GetMFPPrinterNameAndIp().Keys.Cast<string>().Single());
        CollectionAssert.AreEqual(new[] { 1, 2 }, SharpWebUtility.GetSameprgPrinterIDsByPrgids(new List<string> { "1" }));
        CollectionAssert.AreEqual(new[] { 2 }, SharpWebUtility.GetVirtualPrinteridsByGrpidlst(new List<string> { "1" }, Ip));
    }

    [Test]
    public void LogsCostsOptionsAccountsAndAudits()
    {
        Assert.AreEqual("0", SharpWebUtility.SendJobReport("UserName=bob&JobType=P&PaperSize=A4&Copies=2&ColorPages=1&MonoPages=3", Ip));
        Assert.AreEqual(2.00m, System.Convert.ToDecimal(DbHelper.Scalar("SELECT TotalCost FROM PrintLogs")));
        Assert.AreEqual("1", SharpWebUtility.SendJobReport("JobType=S", Ip));
        decimal mono = 0, color = 0, paper = 0;
        Assert.AreEqual(0.22m, SharpWebUtility.GetTotalScanMonoColorPaperCost(Ip, "A4", 2, "D", 1, 3, ref mono, ref color, ref paper));
        Assert.AreEqual(0.12m, mono);

        SharpWebUtility.SaveOpenLdapAddress("ldap.example", true);
        Assert.AreEqual("ldap.example", SharpWebUtility.GetOpenLdapAddress());
        Assert.AreEqual("1234567890", SharpWebUtility.GetParsedCardId("499602D2"));
        Assert.IsTrue(SharpWebUtility.IsLargePaper("a3"));
        Assert.IsFalse(SharpWebUtility.IsLargePaper("A4"));
        Assert.AreEqual("CN", SharpWebUtility.GetRoleBaseByUserName("alice"));
        Assert.AreEqual("CC", SharpWebUtility.GetUserRoleBase("bob"));
        Assert.AreEqual("NN", SharpWebUtility.GetUserRoleBase("carol"));
        Assert.AreEqual(1, SharpWebUtility.GetAllAccountNumber());
        Assert.IsNull(SharpWebUtility.GetAccountInfo("carol", Ip));

        DbHelper.Execute("INSERT INTO PrintQueue (QUEUE_ID, PRINTERID, USER_NAME, QUEUE_STATUS, AUDIT_USER) VALUES ('301', 1, 'alice', 'A', 'bob')");
        Assert.IsEmpty(SharpWebUtility.GetAuditJobByAduitUser("alice"));
        Assert.AreEqual("301", SharpWebUtility.GetAuditJobByAduitUser("bob").Single().JobID);
        SharpWebUtility.ReleaseAuditJob("301", "bob");
        CollectionAssert.Contains(HeldJobs("10001"), "301");
        SharpWebUtility.ReleasePrintJob("301");
        StringAssert.Contains(" 301 alice", File.ReadAllText(printerLog));
    }
}
