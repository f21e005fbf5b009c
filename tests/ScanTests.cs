using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using NUnit.Framework;
using S = Resources.ScanStrings;

namespace SiteTests
{
    /// <summary>
    /// The scan application, entered at Scan/Default.aspx as the MFP does it (with its
    /// UISessionId and DeviceId); the settings come from the device's scan-job template.
    /// </summary>
    [TestFixture]
    public class ScanTests
    {
        static Browser Enter(string uiSessionId, string deviceId = "uuid-mx0000001-0001")
        {
            var browser = new Browser();
            browser.Get("Scan/Default.aspx?UISessionId=" + uiSessionId + "&DeviceId=" + deviceId);
            return browser;
        }

        /// <summary>Opens a setting page, clicks the buttons in turn, and returns Main.</summary>
        static string Set(Browser browser, string page, params string[] buttons)
        {
            browser.Get("Scan/" + page);
            foreach (string button in buttons)
            {
                browser.PostBack(button, "x");
            }
            return browser.Get("Scan/Main.aspx");
        }

        /// <summary>Waits for what the device is told after the log's first mark characters.</summary>
        static Match Device(int mark, string pattern)
        {
            for (int i = 0; i < 100; i++)
            {
                Match m = Regex.Match(Site.DeviceLog().Substring(mark), pattern);
                if (m.Success)
                {
                    return m;
                }
                Thread.Sleep(100);
            }
            Assert.Fail("the device was not told " + pattern);
            return null;
        }

        /// <summary>Presses Main's start button; returns the job's id and its settings as the device ran it.</summary>
        static Match StartScan(Browser browser)
        {
            int mark = Site.DeviceLog().Length;
            browser.PostBack("id_start_scan.x", "1", "id_start_scan.y", "1");
            return Device(mark, @"ExecuteScanJob (\w+) (.*)");
        }

        [Test]
        public void MainListsTheSessionSettings()
        {
            string main = Enter("main").Html;
            StringAssert.Contains("href='../Css_mfp/color.css'", main);
            StringAssert.Contains(S.READ_STRING + " Auto " + S.SEND_STRING + " Auto</td>", main);
            foreach (string setting in new[] { "<td>AUTO Text</td>", "<td>200x200dpi</td>", "<td>PDF JPEG</td>", "<td>Auto</td>", "/> Off" })
            {
                StringAssert.Contains(setting, main);
            }
        }

        [Test]
        public void EachSettingPageOffersTheDeviceValuesAndChangesWhatMainShows()
        {
            Browser browser = Enter("settings");
            StringAssert.Contains("title=\"600\"", browser.Get("Scan/resolutionsetting.aspx"));
            StringAssert.Contains("<td>400x400dpi</td>", Set(browser, "resolutionsetting.aspx", "id_btn_3"));

            // Mono allows no JPEG file format.
            StringAssert.Contains("<td>Mono</td>", Set(browser, "Scan_ColorModeSetting.aspx", "id_btn_color_mode_3"));
            string formats = browser.Get("Scan/fileformatsetting.aspx");
            Assert.AreEqual(4, Regex.Matches(formats, "btn_format_set").Count);
            StringAssert.DoesNotContain("title=\"JPEG\"", formats);
            StringAssert.Contains("<td>TIFF MMR</td>", Set(browser, "fileformatsetting.aspx", "id_format_btn_2", "id_comp_btn_3"));

            browser.Get("Scan/exposuresetting.aspx");
            browser.PostBack("id_exposure_manual", "x");
            browser.PostBack("id_mode_btn_4.x", "1", "id_mode_btn_4.y", "1");
            StringAssert.Contains("<td>1 Photo</td>", browser.Get("Scan/Main.aspx"));

            // B5_R is shown as B5: the device lists no plain B5.
            StringAssert.Contains(S.SEND_STRING + " B5</td>", Set(browser, "SendSize.aspx", "id_btn_size_4"));
            StringAssert.Contains("/> On", Set(browser, "preview.aspx", "id_btn_preview_0"));
        }

        [Test]
        public void SpecialModesKeepTheLimitAndNone()
        {
            Browser browser = Enter("spmode");
            // Three at most (SpModeSelectedMax), kept in the device's order.
            string main = Set(browser, "Scan_SpModeSetting.aspx", "id_btn_spmode_3", "id_btn_spmode_1", "id_btn_spmode_2", "id_btn_spmode_4");
            StringAssert.Contains("<td>Erase / Dual Page Scan / Blank Page Skip</td>", main);

            main = Set(browser, "Scan_SpModeSetting.aspx", "id_btn_spmode_1", "id_btn_spmode_2", "id_btn_spmode_3");
            StringAssert.DoesNotContain("Erase", main);
            StringAssert.Contains(" special-mode=NONE ", StartScan(browser).Value);
        }

        [Test]
        public void StartScanShowsTheJobStatusAndCancelEndsTheJob()
        {
            Browser browser = Enter("scan");
            int mark = Site.DeviceLog().Length;
            Match job = StartScan(browser);
            StringAssert.Contains(" color-mode=AUTO ", job.Groups[2].Value);
            string jobId = job.Groups[1].Value;
            string started = Device(mark, @"ShowScreen (/Scan/jobstatus\.aspx\?UISessionId=scan&status=JOB_STARTED&msg=" + jobId + ")").Groups[1].Value;
            StringAssert.Contains(S.STATUS_STARTED, browser.Get(started));

            browser.PostBack("id_status_cancel", "x");
            Device(mark, "CancelJob " + jobId);
            string canceled = Device(mark, @"ShowScreen (\S+status=JOB_CANCELED&msg=" + jobId + ")").Groups[1].Value;
            StringAssert.Contains(S.STATUS_CANCELED, browser.Get(canceled));
        }

        [Test]
        public void TwoPanelsEachKeepTheirSettingsAndDevice()
        {
            Site.Sql("INSERT INTO Printers VALUES (3, 'MX-Second', '127.0.0.1', 'MX0000002', 'MFP', 'Y', 'Y', '1', 1);"
                + "INSERT INTO DeviceSession VALUES ('MX0000002', 'uuid-mx0000002-0002', NULL, NULL)");
            Browser a = Enter("PANEL-A");
            Browser c = Enter("PANEL-C", "uuid-mx0000002-0002");
            Set(a, "Scan_ColorModeSetting.aspx", "id_btn_color_mode_2");
            int mark = Site.DeviceLog().Length;
            StartScan(c);
            StartScan(a);
            Device(mark, "MX0000001 uuid-mx0000001-0001 ExecuteScanJob .* color-mode=GRAYSCALE ");
            Device(mark, "MX0000002 uuid-mx0000002-0002 ExecuteScanJob .* color-mode=AUTO ");
        }

        [Test]
        public void AFailedJobShowsJobErrorWithTheDeviceCode()
        {
            Browser browser = Enter("failed");
            string data = Path.Combine(Site.Data, "mfp-device.xml"), xml = File.ReadAllText(data), error;
            int mark = Site.DeviceLog().Length;
            try
            {
                File.WriteAllText(data, xml.Replace("seconds=\"30\"", "seconds=\"0\" fault=\"JobQueueFull\""));
                StartScan(browser);
                error = Device(mark, @"ShowScreen (/Scan/joberror\.aspx\?UISessionId=failed&msg=JobQueueFull)\s").Groups[1].Value;
            }
            finally
            {
                File.WriteAllText(data, xml);
            }
            StringAssert.Contains(S.ERR_SCAN, browser.Get(error));
            browser.PostBack("id_err_OK", "x");
            StringAssert.Contains("<td>200x200dpi</td>", browser.Html);
        }

        [Test]
        public void JobErrorShowsTheTextOfEachCode()
        {
            var browser = new Browser();
            string[] codesAndTexts =
            {
                "OriginalNotDetected", S.ERR_ORIGINAL_NOT_DETECTED + "</p><p>" + S.ERR_RETRY,
                "InvalidArgsContext", S.ERR_INVALID_ARGS + "</p><p>" + S.ERR_RETRY,
                "AccessDenied", S.ERR_ACCESS_DENIED + "</p><p>" + S.ERR_ADMIN_CONTACT,
                "Other", S.ERR_OCCURRED + "</p><p>" + S.ERR_RETRY,
            };
            for (int i = 0; i < codesAndTexts.Length; i += 2)
            {
                StringAssert.Contains("<p>" + codesAndTexts[i + 1] + "</p>", browser.Get("Scan/joberror.aspx?msg=" + codesAndTexts[i]));
            }
        }

        [Test]
        public void ErrorScanUnsupportExitSendsTheDeviceHome()
        {
            Browser browser = Enter("unsupported");
            int mark = Site.DeviceLog().Length;
            StringAssert.Contains(S.ERR_SCAN_UNSUPPORT_1, browser.Get("Scan/ErrorScanUnsupport.aspx"));
            browser.PostBack("id_btn_exit", "x");
            Device(mark, "MX0000001 uuid-mx0000001-0001 ShowScreen Home");
        }
    }
}
