/*
 * Runs the print-control data layer against a new database for each test: setup copies schema.sql
 * into a fresh temporary directory, points DbHelper at a database file there and runs sample.sql
 * on it. Setup also deletes printer.log beside the test binaries, so the line counts and contents
 * read from it show only what that test's releases printed. The calls answer with string codes:
 * "0" where the tests expect success, and "1" or "3" where they expect a refusal. HeldJobs reads
 * back which queue ids are still held for a login id at the sample MFP.
 */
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
    /// <summary>
    /// Two levels up from the test binaries to the site's App_Data.
    /// </summary>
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
        // The log lives outside the temporary directory, so the teardown leaves it and the next
        // setup clears it.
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
        // An unknown user gets "1"; carol, of another group, gets "3" and no restrictions; the
        // blank user with an empty password gets "0" and three restrictions.
        Assert.AreEqual("1", SharpWebUtility.LoginOnPu("nobody", "x", Ip, out restrictions));
        Assert.AreEqual("3", SharpWebUtility.LoginOnPu("carol", "carol1", Ip, out restrictions));
        Assert.IsNull(restrictions);
        Assert.AreEqual("0", SharpWebUtility.LoginOnPu("BlankUser", "", Ip, out restrictions));
        Assert.AreEqual(3, restrictions.RestrictionList.Count);
        Assert.AreEqual("3", SharpWebUtility.LoginOnPu("alice", "alice1", "10.0.0.9"));

        string name;
        // The card id arrives with a leading space and a trailing CRLF and still matches alice's
        // card 1234567890.
        Assert.AreEqual("0", SharpWebUtility.LoginOnPU_USB(" 1234567890\r\n", Ip, out name));
        Assert.AreEqual("alice", name);
        Assert.AreEqual("alice", ICCardData.GetUserInfo("1234567890"));
    }

    [Test]
    public void LimitsComeFromTheStoredRestrictionsAndThePrintersOwnComeFirst()
    {
        int colorCopy, monoCopy, colorPrint, monoPrint, scan, fax;
        UtilCommon.GetUserLimits("10001", Ip, out colorCopy, out monoCopy, out colorPrint, out monoPrint, out scan, out fax);
        // The order is colour copy, mono copy, colour print, mono print, scan, fax; the zeros for
        // colour copy and fax are what the job pages show as CC:N and F:N.
        CollectionAssert.AreEqual(new[] { 0, 10000, 50, 200, 10000, 0 }, new[] { colorCopy, monoCopy, colorPrint, monoPrint, scan, fax });
        Restrictions alice = SharpWebUtility.GetUserRestrictionsByMfpLoginId("10001", Ip);
        Assert.IsFalse(UtilCommon.GetResAclFromRestrictions(alice, 1, 2));

        // After this row for printer 1 is inserted, the lookup returns its 20, the printer's own
        // restriction coming ahead of alice's stored ones.
        DbHelper.Execute("INSERT INTO Restrictions VALUES (1, 1, 'SINGLECOLOR_PRINT', '20')");
        Assert.AreEqual(20, UtilCommon.GetResLimitsFromRestrictions(SharpWebUtility.GetUserRestrictions("alice", Ip), 2, 1));
        // carol has no restrictions at this MFP, which matches her log-in code "3".
        Assert.IsNull(SharpWebUtility.GetUserRestrictionsByMfpLoginId("10003", Ip));
    }

    [Test]
    public void AReleasedJobSavedForPrintingAgainIsHeldAgainAndOnlyItsOwnerDeletesIt()
    {
        FileList list = SharpWebUtility.GetUserFollowMeJobListByUser("10001", Ip);
        Assert.IsNull(SharpWebUtility.GetUserFollowMeJobListByUser("99999", Ip));
        // Keeps only alice's first held job, 101, then asks for two sets of it and for it to be
        // saved.
        list.JobInfos.RemoveRange(1, 2);
        list.JobInfos[0].Sets = "2";
        list.JobInfos[0].Save = "1";
        Assert.AreEqual("0", SharpWebUtility.SendJobList(Utility.GetSerializerXml(list), Ip));
        // The logged line carries the job id, owner, title, 6 pages, the 2 sets asked for, S and
        // the device IP; because the job was saved, it stays held.
        StringAssert.Contains(" 101 alice report.pdf 6 2 S 127.0.0.1", File.ReadAllText(printerLog));
        CollectionAssert.Contains(HeldJobs("10001"), "101");

        // "1": job 201 is bob's, so this deletion is refused and the job stays held for him.
        Assert.AreEqual("1", SharpWebUtility.DeleteJob("201", "1"));
        CollectionAssert.Contains(HeldJobs("10002"), "201");
        Assert.AreEqual("1", SharpWebUtility.PrintAllFollowMeJobByMfpLoginId("10002", "10.0.0.9"));
    }

    [Test]
    public void AnAgentsCardReleasesTheJobsOfTheUsersItActsFor()
    {
        // bob is alice's agent, so his card release also prints alice's jobs and leaves none held
        // for her; the five log lines are the released jobs of both.
        Assert.AreEqual("0", SharpWebUtility.PrintAllCardReleaseJobByUserName("bob", Ip));
        Assert.IsEmpty(HeldJobs("10001"));
        Assert.AreEqual(5, File.ReadAllLines(printerLog).Length);
        // An unknown card id gives "1".
        Assert.AreEqual("1", SharpWebUtility.PrintAllCardReleaseJobByCardId("999", Ip));
    }

    [Test]
    public void AJobNoLongerHeldOrUnknownIsNotPrinted()
    {
        // Only the first release of 103 prints; the second finds it no longer held, and the
        // deleted 201 and the unknown 999 are skipped, so the log has one line.
        SharpWebUtility.ReleaseFollowMeJob("103", Ip);
        SharpWebUtility.ReleaseFollowMeJob("103", Ip);
        SharpWebUtility.DeletePrintJob("201");
        SharpWebUtility.ReleaseFollowMeJob("201", Ip);
        SharpWebUtility.ReleaseFollowMeJob("999", Ip);
        Assert.AreEqual(1, File.ReadAllLines(printerLog).Length);
        // Releasing a deleted job leaves it in state D.
        Assert.AreEqual("D", PrintQueueBLL.GetPrintQueueByID("201").QUEUE_STATUS);
    }

    [Test]
    public void BalanceAndMfpLoginIds()
    {
        bool unlimited;
        decimal balance;
        string fullName;
        SharpWebUtility.GetBalanceByMfploginId("10002", out unlimited, out balance, out fullName);
        Assert.IsTrue(unlimited);

        DbHelper.Execute("INSERT INTO Users (UserName, Password) VALUES ('dave', 'dave1')");
        // dave, added after the three sample users, gets the next login id, 10004, and that id
        // maps back to his name.
        Assert.AreEqual("10004", SharpWebUtility.GetUserMfpLoginIdByName("dave"));
        Assert.AreEqual("dave", SharpWebUtility.GetUserNameByMfpLoginId("10004"));
    }

    [Test]
    public void MfpsAreFoundByIpSerialNumberNameAndGroup()
    {
        Assert.IsFalse(UtilCommon.IsSerialNumberExist("MX0000009"));
        Assert.IsTrue(UtilCommon.IsMfpExistInDbByIp(Ip));
        Assert.AreEqual(Ip, SharpWebUtility.GetPrinterIPByPrinterName("MX-Office"));
        // MX-Office is the only MFP in the sample data, so the name-to-IP table has exactly one
        // key.
        Assert.AreEqual("MX-Office", SharpWebUtility.GetMFPPrinterNameAndIp().Keys.Cast<string>().Single());
        CollectionAssert.AreEqual(new[] { 1, 2 }, SharpWebUtility.GetPrinterIDsByGroupIds(new List<string> { "1" }));
        // Of group 1's printers 1 and 2, only printer 2 is virtual.
        CollectionAssert.AreEqual(new[] { 2 }, SharpWebUtility.GetVirtualPrinterIDsByGroupIds(new List<string> { "1" }, Ip));
    }

    [Test]
    public void LogsCostsOptionsAccountsAndAudits()
    {
        // 3 mono and 1 colour page, 2 sheets (duplex), 2 copies: 0.60 + 1.00 + 0.20
        Assert.AreEqual("0", SharpWebUtility.SendJobReport("UserName=bob&JobType=P&PaperSize=A4&Copies=2&Duplex=D&ColorPages=1&MonoPages=3", Ip));
        Assert.AreEqual(1.80m, System.Convert.ToDecimal(DbHelper.Scalar("SELECT TotalCost FROM PrintLogs")));
        // A report with only a job type, and no user or page counts, is refused with "1".
        Assert.AreEqual("1", SharpWebUtility.SendJobReport("JobType=S", Ip));

        SharpWebUtility.SaveOpenLdapAddress("ldap.example", true);
        Assert.AreEqual("ldap.example", SharpWebUtility.GetOpenLdapAddress());
        // 0x499602D2 is the hexadecimal form of 1234567890, alice's card id.
        Assert.AreEqual("1234567890", SharpWebUtility.GetParsedCardId("499602D2"));
        // The paper-size check ignores case.
        Assert.IsTrue(SharpWebUtility.IsLargePaper("a3"));
        Assert.AreEqual("CN", SharpWebUtility.GetRoleBaseByUserName("alice"));
        Assert.AreEqual("NN", SharpWebUtility.GetUserRoleBase("carol"));
        Assert.AreEqual(1, SharpWebUtility.GetAllAccountNumber());
        Assert.IsNull(SharpWebUtility.GetAccountInfo("carol", Ip));

        // A job in state A waits for its AUDIT_USER, bob, before it is held for alice.
        DbHelper.Execute("INSERT INTO PrintQueue (QUEUE_ID, PRINTERID, USER_NAME, QUEUE_STATUS, AUDIT_USER) VALUES ('301', 1, 'alice', 'A', 'bob')");
        // Audit jobs are listed only for the user named as auditor.
        Assert.IsEmpty(SharpWebUtility.GetAuditJobByAuditUser("alice"));
        Assert.AreEqual("301", SharpWebUtility.GetAuditJobByAuditUser("bob").Single().JobID);
        SharpWebUtility.ReleaseAuditJob("301", "bob");
        // Once bob releases the audit, the job joins alice's held jobs, and a later release prints
        // it.
        CollectionAssert.Contains(HeldJobs("10001"), "301");
        SharpWebUtility.ReleasePrintJob("301");
        StringAssert.Contains(" 301 alice", File.ReadAllText(printerLog));
    }
}
