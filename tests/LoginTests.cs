using System.Net;
using NUnit.Framework;

namespace SiteTests
{
    /// <summary>
    /// The MFP's way in: entry, log-in by card or name and password, card registration, the card
    /// reader's service and the error pages, over HTTP against the started site.
    /// </summary>
    [TestFixture]
    public class LoginTests
    {
        const string Device = "uuid-mx0000001-0001";

        static Browser AtLoginPage(string userAgent)
        {
            var browser = new Browser { UserAgent = userAgent };
            browser.Get("Default.aspx?DeviceId=" + Device);
            browser.Follow = false;
            return browser;
        }

        [Test]
        public void RegisteredMfpReachesTheLoginPageOfItsModelAndAnUnregisteredOneSeesItsSnAndIp()
        {
            var browser = new Browser { Follow = false };
            browser.Get("MFPScreen/Default.aspx?DeviceId=" + Device);
            StringAssert.EndsWith("/Default.aspx?DeviceId=" + Device, browser.Location.ToString());
            browser.UserAgent = "OSA/2.0 (Embedded; BW)";
            browser.Get("Default.aspx?DeviceId=" + Device);
            StringAssert.EndsWith("/OsaMain2BWMfp.aspx", browser.Location.ToString());
            browser.Get("Default.aspx?DeviceId=XX0000009");
            StringAssert.Contains("SN:XX0000009,IP:127.0.0.1", browser.Get(browser.Location.ToString()));
            browser.UserAgent = "OSA/4.0 (Browser; Color)";
            browser.Follow = true;
            StringAssert.Contains("name=\"InputID\"", browser.Get("Default.aspx?DeviceId=" + Device));
        }

        [Test]
        public void GoodCardEndsOnJobListsWithTheUsersContextOnTheDevice()
        {
            var browser = AtLoginPage("OSA/4.0 (Browser; Color)");
            int mark = Site.DeviceLog().Length;
            browser.PostBack("InputID", "1234567890");
            StringAssert.Contains("/JobLists.aspx?DeviceId=" + Device + "&", browser.Location.ToString());
            // alice may copy in black and white only
            StringAssert.Contains("SetUserContext account=10001 acl=[COPY(MONOCHROME=True,FULL-COLOR=False)", Site.DeviceLog().Substring(mark));
        }

        [Test]
        public void GoodPasswordEndsOnJobListsAndAWrongOneShowsWhy()
        {
            var browser = AtLoginPage("OSA/3.0 (Embedded; Color)");
            browser.PostBack("btnInput", "x");
            StringAssert.Contains("The password is incorrect.", browser.PostBack("id_Login", "alice", "id_password", "bad", "id_ok", "Login"));
            int mark = Site.DeviceLog().Length;
            browser.PostBack("id_Login", "bob", "id_password", "bob1", "id_ok", "Login");
            StringAssert.Contains("/JobLists.aspx?DeviceId=" + Device + "&", browser.Location.ToString());
            StringAssert.Contains("SetUserContext account=10002 acl=[COPY(MONOCHROME=True,FULL-COLOR=True)", Site.DeviceLog().Substring(mark));
        }

        [Test]
        public void UnknownCardIsBoundOnceToAnAccount()
        {
            var browser = AtLoginPage("OSA/3.0 (Embedded; Color)");
            browser.PostBack("id_ic", "5555555555", "id_ok", "Login");
            StringAssert.EndsWith("/RegisterICCardForOsaMain.aspx?id=5555555555", browser.Location.ToString());
            browser.Get(browser.Location.ToString());
            StringAssert.Contains("The card is registered", browser.PostBack("txtLoginName", "bob", "txtPassword", "bob1", "btnLogIn.x", "1", "btnLogIn.y", "1"));
            browser.Get("RegisterICCardForOsaMain.aspx?id=6666666666");
            StringAssert.Contains("此用户已绑定卡号", browser.PostBack("txtLoginName", "bob", "txtPassword", "bob1", "btnLogIn.x", "1", "btnLogIn.y", "1"));
        }

        [Test]
        public void CardReaderShowsTheCardLoginOnTheMfpWhichLogsTheUserIn()
        {
            int mark = Site.DeviceLog().Length;
            using (var client = new WebClient())
            {
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"www.velmelia.example/service/LoginOnPU_TCPIPCardReader\"";
                client.UploadString(Site.Url + "Osa4Pu.asmx", "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<LoginOnPU_TCPIPCardReader xmlns=\"www.velmelia.example/service\"><cardID>1234567890</cardID><ipAddress>127.0.0.1</ipAddress>"
                    + "</LoginOnPU_TCPIPCardReader></soap:Body></soap:Envelope>");
            }
            string shown = Site.DeviceLog().Substring(mark);
            StringAssert.Contains("MX0000001 " + Device + " ShowScreen /Default.aspx?op=iccardlogin&iccard_id=1234567890&DeviceId=" + Device, shown);
            var browser = new Browser();
            StringAssert.Contains("Welcome, Alice Smith", browser.Get(shown.Substring(shown.IndexOf(" /") + 2).Trim()));
        }

        [Test]
        public void FatalErrorOkShowsDefaultOnTheMfp()
        {
            var browser = new Browser();
            StringAssert.Contains("oops", browser.Get("FatalError.aspx?msg=oops&DeviceId=" + Device));
            browser.PostBack("id_ok", "OK");
            StringAssert.Contains("MX0000001 " + Device + " ShowScreen Default.aspx?DeviceId=" + Device, Site.DeviceLog());
        }

        [Test]
        public void ErrorPageShowsEachPartOfTheMessageAndRefreshReachesTheLoginPage()
        {
            var browser = new Browser();
            StringAssert.Contains("<p>a</p><p>b&amp;c</p>", browser.Get("ErrorPage.aspx?msg=a|b%26c&DeviceId=" + Device));
            StringAssert.Contains("name=\"id_ic\"", browser.PostBack("butRefresh.x", "1", "butRefresh.y", "1"));
        }

        [Test]
        public void AnUnhandledErrorIsLogged()
        {
            int mark = Site.SiteLog().Length;
            new Browser().Get("NoSuchPage.aspx");
            StringAssert.Contains("Error in: " + Site.Url + "NoSuchPage.aspx", Site.SiteLog().Substring(mark));
        }
    }
}
