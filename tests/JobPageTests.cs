/*
 * Drives the started site over HTTP with a Browser that keeps the current page and its form, posts
 * back named fields, and either follows redirects or stops at them. Every test logs in through
 * Default.aspx as the sample MFP with UI session S1, then reaches the held-job list page that
 * JobLists picks from the request's user agent. Site runs SQL against the site's database and
 * reads two logs: the printer log, where releases land, and the device log, where calls to the MFP
 * land. Tests compare a log's text before and after a postback so that they see only what that
 * postback wrote.
 */
using System.IO;
using System.Text.RegularExpressions;
using NUnit.Framework;

namespace SiteTests
{
    /// <summary>
    /// The held-job pages after log-in: the list of each model, release, delete, paging, the
    /// device buttons, card registration and the content view, over HTTP against the started site.
    /// </summary>
    [TestFixture]
    public class JobPageTests
    {
        const string Device = "uuid-mx0000001-0001";
        const string Osa3 = "OSA/3.0 (Embedded; Color)";
        /// <summary>
        /// The master-page prefix that ASP.NET gives to the footer content's controls in posted
        /// forms.
        /// </summary>
        const string Foot = "ctl00$cphfoot$";

        /// <summary>
        /// Logs the user in with name and password and follows the log-in's redirect to JobLists
        /// as an MFP of the model, to the list page JobLists picks for it.
        /// </summary>
        static Browser JobList(string user, string password, string userAgent)
        {
            var browser = new Browser { UserAgent = Osa3 };
            browser.Get("Default.aspx?DeviceId=" + Device + "&UISessionId=S1");
            browser.PostBack("btnInput", "x");
            // Redirects are not followed for the log-in, so Location holds JobLists' address and
            // the user agent can be switched before that address is requested.
            browser.Follow = false;
            browser.PostBack("id_Login", user, "id_password", password, "id_ok", "Login");
            browser.UserAgent = userAgent;
            browser.Follow = true;
            browser.Get(browser.Location.PathAndQuery);
            return browser;
        }

        /// <summary>The name of the control in the grid row of the file.</summary>
        static string InRow(string html, string file, string control)
        {
            // Takes the one table row that contains >file<, from a <tr> through the file name up
            // to just before the next </tr>; the negative lookahead keeps the match within one
            // row, and Singleline lets it span lines.
            string row = Regex.Match(html, "<tr>(?:(?!</tr>).)*>" + Regex.Escape(file) + "<(?:(?!</tr>).)*", RegexOptions.Singleline).Value;
            // Returns the full posted name of the control in that row whose name ends in $ plus
            // the given control, such as one ending in $chkSelect, or an empty string when there
            // is no such row or control.
            return Regex.Match(row, "name=\"([^\"]*\\$" + control + ")\"").Groups[1].Value;
        }

        /// <summary>Holds more jobs for alice, one a minute from 10:0x on the date, x the id's last digit.</summary>
        static void AddJobs(string date, params string[] ids)
        {
            foreach (string id in ids)
            {
                // The minute is the id's last character, so d1 is held at 10:01 on the given date;
                // ids must end in a digit, and two ids ending in the same digit get the same time.
                // Printer 2 and state F make each one a held job for alice titled with its id plus
                // .pdf.
                Site.Sql("INSERT INTO PrintQueue (QUEUE_ID, PRINTERID, USER_NAME, DOCUMENT_TITLE, SUBMIT_TIME, QUEUE_STATUS) VALUES (@id, 2, 'alice', @id || '.pdf', @time, 'F')",
                    "@id", id, "@time", date + " 10:0" + id.Substring(id.Length - 1));
            }
        }

        [Test]
        public void EachModelListsTheUsersJobsBalanceAndLimits()
        {
            Browser browser = JobList("alice", "alice1", Osa3);
            // OSA 3 embedded is sent to UserPrintDetails.aspx, and OSA 4 browser to
            // UserPrintDetailsFor4.aspx.
            StringAssert.EndsWith("/MFPScreen/UserPrintDetails.aspx", browser.Location.AbsolutePath);
            foreach (string text in new[] { "Welcome, Alice Smith", "lblAllMoney\">25.50<", ">report.pdf<", "lblColorCopyLimits\">0<", "lblMonoPrintLimits\">200<" })
            {
                StringAssert.Contains(text, browser.Html);
            }
            browser = JobList("alice", "alice1", "OSA/4.0 (Browser; Color)");
            StringAssert.EndsWith("/MFPScreen/UserPrintDetailsFor4.aspx", browser.Location.AbsolutePath);
            Assert.That(browser.Html, Does.Contain("lblColorPrintLimits\">50<").And.Contain(">report.pdf<"));
        }

        [Test]
        public void Osa2PagePrintsTheTickedJobWithTheCopiesAndDuplexOfItsRow()
        {
            Browser browser = JobList("alice", "alice1", "OSA/2.0 (Embedded; BW)");
            StringAssert.EndsWith("/MFPScreen/UserPrintDetailsFor2.aspx", browser.Location.AbsolutePath);
            StringAssert.Contains("Welcome, Alice Smith(Balance:25.50)", browser.Html);
            // Alice's limits 0, 10000, 50, 200, 10000 and 0 show as N for zero and Y otherwise.
            StringAssert.Contains("(CC:N,CM:Y,PC:Y,PM:Y,S:Y,F:N)", browser.Html);
            string log = Site.PrinterLog();
            browser.PostBack("id_print", "Print");
            // Print with no job ticked prints nothing.
            Assert.That(Site.PrinterLog(), Is.EqualTo(log));
            // The OSA 2 page has a numbered input on the scan.tiff row; posting it with its own
            // value ticks the job.
            Match scan = Regex.Match(browser.Html, "name='(input\\d+)'[^>]*scan.tiff' value='([^']*)'");
            browser.PostBack(scan.Groups[1].Value, scan.Groups[2].Value, "id_print", "Print");
            // The id may be zero-padded; the row's 2 copies and duplex D reach the printer.
            StringAssert.IsMatch("^\\S+ \\S+ 0+102 alice scan.tiff 2 2 D 127.0.0.1\\s*$", Site.PrinterLog().Substring(log.Length));
        }

        [Test]
        public void PrintSelectedAndPrintAllReleaseExactlyThoseJobs()
        {
            Browser browser = JobList("bob", "bob1", Osa3);
            string log = Site.PrinterLog();
            browser.PostBack(InRow(browser.Html, "slides.pdf", "chkSelect"), "on", Foot + "btnPrint", "Print");
            // Only the ticked job prints, and the list then drops it while fax.tif stays.
            StringAssert.IsMatch("^\\S+ \\S+ 201 bob slides.pdf 10 1 D 127.0.0.1\\s*$", Site.PrinterLog().Substring(log.Length));
            Assert.That(browser.Html, Does.Not.Contain("slides.pdf").And.Contain("fax.tif"));
            log = Site.PrinterLog();
            // Print all releases what is left, fax.tif, and empties the list.
            browser.PostBack(Foot + "btnPrintAndDelete", "Print all");
            StringAssert.IsMatch("^\\S+ \\S+ 0+202 bob fax.tif 1 1 S 127.0.0.1\\s*$", Site.PrinterLog().Substring(log.Length));
            StringAssert.DoesNotContain("fax.tif", browser.Html);
        }

        [Test]
        public void DeleteRemovesTheSelectedJobsAndNothingWithoutASelection()
        {
            AddJobs("2025-01-01", "d1", "d2");
            Browser browser = JobList("alice", "alice1", Osa3);
            // A Delete with nothing ticked leaves both jobs in place.
            browser.PostBack(Foot + "btnDelete", "Delete");
            Assert.That(browser.Html, Does.Contain(">d1.pdf<").And.Contain(">d2.pdf<"));
            browser.PostBack(InRow(browser.Html, "d1.pdf", "chkSelect"), "on", Foot + "btnDelete", "Delete");
            Assert.That(browser.Html, Does.Not.Contain(">d1.pdf<").And.Contain(">d2.pdf<"));
        }

        [Test]
        public void NextAndPreviousPageTurnTheListBySix()
        {
            // The seven added jobs plus alice's sample jobs fill two pages of six.
            AddJobs("2025-06-01", "n1", "n2", "n3", "n4", "n5", "n6", "n7");
            Browser browser = JobList("alice", "alice1", Osa3);
            StringAssert.Contains("lblCurrentPage\">1</span><span id=\"ctl00_cphbody_Label18\">/</span><span id=\"ctl00_cphbody_lblTotalPage\">2<", browser.Html);
            browser.PostBack("ctl00$cphbody$lbtnNextPage", "Page down");
            // n7 shows on page 2 and report.pdf does not; paging back reverses that.
            Assert.That(browser.Html, Does.Contain(">n7.pdf<").And.Contain("lblCurrentPage\">2<").And.Not.Contain(">report.pdf<"));
            browser.PostBack("ctl00$cphbody$lbtnPrePage", "Page up");
            Assert.That(browser.Html, Does.Contain(">report.pdf<").And.Contain("lblCurrentPage\">1<").And.Not.Contain(">n7.pdf<"));
        }

        [Test]
        public void CopyUseMfpAndExitReachTheDevice()
        {
            Browser browser = JobList("alice", "alice1", Osa3);
            string log = Site.DeviceLog();
            browser.PostBack(Foot + "btnCopy", "Copy");
            // Copy sets alice's login id as the device's user context, then shows the scan screen
            // with the same UI session and device id.
            StringAssert.IsMatch("SetUserContext account=10001 .*\\n.* ShowScreen /Scan/Default.aspx\\?UISessionId=S1&DeviceId=uuid-mx0000001-0001\\s*$", Site.DeviceLog().Substring(log.Length));
            log = Site.DeviceLog();
            browser.PostBack(Foot + "BtnEntry", "Use MFP");
            // Use MFP sets the user context and shows the home screen instead.
            StringAssert.IsMatch("SetUserContext account=10001 .*\\n.* ShowScreen Home\\s*$", Site.DeviceLog().Substring(log.Length));
            log = Site.DeviceLog();
            browser.PostBack(Foot + "ImageButton1", "Log out");
            // Log out logs out of MFP MX0000001 and returns it to the home screen.
            StringAssert.IsMatch("^\\S+ \\S+ MX0000001 \\S+ Logout \\n.* ShowScreen Home\\s*$", Site.DeviceLog().Substring(log.Length));
        }

        [Test]
        public void RecordCardBindsANewCardOnlyToAUserWithout()
        {
            Browser browser = JobList("alice", "alice1", Osa3);
            browser.PostBack(Foot + "btnRegister", "Register card");
            StringAssert.EndsWith("/MFPScreen/RecordCard.aspx?type=ONEQQ_CARD&loginid=10001", browser.Location.ToString());
            // alice already has a card, so registering another one is refused with the page's
            // message and the number stays unbound.
            StringAssert.Contains("此用户已绑定卡号", browser.PostBack("txtCardNo", "7777777777", "btnRegister", "Register card"));
            browser.Get("MFPScreen/RecordCard.aspx?type=PRINT&loginid=10003");
            // carol (10003) has no card, so the same number is registered for her.
            StringAssert.Contains("The card is registered", browser.PostBack("txtCardNo", "7777777777", "btnRegister", "Register card"));
        }

        [Test]
        public void ContentViewShowsThePagesOfAHeldPdf()
        {
            Browser browser = JobList("alice", "alice1", Osa3);
            browser.PostBack(InRow(browser.Html, "report.pdf", "btnView"), "Preview");
            StringAssert.EndsWith("/MFPScreen/ContentView.aspx?QueueId=101", browser.Location.ToString());
            // report.pdf, job 101, is shown as three page images.
            Assert.That(Regex.Matches(browser.Html, "<img src=").Count, Is.EqualTo(3));
            // content that is no image shows no page, and the site goes on
            Site.Sql("INSERT INTO PrintQueue (QUEUE_ID, PRINTERID, USER_NAME, DOCUMENT_TITLE, QUEUE_STATUS) VALUES ('c1', 2, 'alice', 'notes.txt', 'F')");
            string spool = Path.Combine(Site.Data, "spool/c1.txt");
            File.WriteAllText(spool, "notes");
            try
            {
                StringAssert.DoesNotContain("<img src=", browser.Get("MFPScreen/ContentView.aspx?QueueId=c1"));
            }
            finally
            {
                // The spool file is removed even if the assertion fails, because the site's data
                // outlives the test.
                File.Delete(spool);
            }
        }
    }
}
