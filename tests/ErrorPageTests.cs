using NUnit.Framework;

namespace SiteTests
{
    [TestFixture]
    public class ErrorPageTests
    {
        [Test]
        public void ShowsEachPartOfTheMessageAndRefreshGoesToDefault()
        {
            var browser = new Browser();
            StringAssert.Contains("<p>a</p><p>b&amp;c</p>", browser.Get("ErrorPage.aspx?msg=a|b%26c"));
            browser.Follow = false;
            browser.PostBack("butRefresh.x", "1", "butRefresh.y", "1");
            StringAssert.Contains("Default.aspx", browser.Location.ToString());
        }
    }
}
