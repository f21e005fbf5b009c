using NUnit.Framework;

namespace SiteTests
{
    [TestFixture]
    public class ErrorPageTests
    {
        [Test]
        public void ShowsEachPartOfTheMessageAndRefreshReachesTheLoginPage()
        {
            var browser = new Browser();
            StringAssert.Contains("<p>a</p><p>b&amp;c</p>", browser.Get("ErrorPage.aspx?msg=a|b%26c&DeviceId=uuid-mx0000001-0001"));
            StringAssert.Contains("name=\"id_ic\"", browser.PostBack("butRefresh.x", "1", "butRefresh.y", "1"));
            StringAssert.EndsWith("/OsaMainMfp.aspx", browser.Location.AbsolutePath);
        }
    }
}
