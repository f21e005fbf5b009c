/*
 * Sets browser capabilities from the request by running regular expressions over the value stored
 * under the empty key of the capabilities object. DefaultProcessGateways starts a fixed chain:
 * MozillaProcess calls GeckoProcess, which tries Netfront34Process first and calls SharpmfpProcess
 * only when that fails. Each step that matches writes string values into the shared Capabilities
 * dictionary. PopulateMatchedHeaders records the empty key that these steps read.
 */
namespace ASP {
  using System.Collections;
  using System.Collections.Specialized;
  using System.Web;
  using System.Web.Configuration;
  using System.Web.UI;

public class ApplicationBrowserCapabilitiesFactory : System.Web.Configuration.BrowserCapabilitiesFactory {
    
        /// <summary>
        /// No custom adjustments are made, so the capabilities stay as the processing chain set
        /// them.
        /// </summary>
        public override void ConfigureCustomCapabilities(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
        }

        /// <summary>
        /// The return value of MozillaProcess is ignored here because that method returns true in
        /// every case.
        /// </summary>
        protected override void DefaultProcessGateways(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            MozillaProcess(headers, browserCaps);
        }

        private bool Netfront34Process(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            System.Collections.IDictionary _dictionary = browserCaps.Capabilities;
            string s = browserCaps[string.Empty];
            bool _match;
            System.Web.Configuration.RegexWorker w = new System.Web.Configuration.RegexWorker(browserCaps);
            // A match needs "(MFP;" and a closing parenthesis before "NetFront/" and a version;
            // for "(MFP; x) NetFront/3.4" the groups give version "3.4", major "3" and minor "4".
            _match = w.ProcessRegex(s, @"\(MFP;.*\).*NetFront/(?'version'((?'major'\d+).(?'minor'\d+)))");
            // On no match nothing is written, and the false result tells GeckoProcess to try
            // SharpmfpProcess.
            if ((_match == false)) {
                return false;
            }
            _dictionary[@"browser"] = "NetFront34";
            // The ${version} lookup reads the named group captured by the ProcessRegex call above.
            _dictionary[@"version"] = w["${version}"];
            _dictionary[@"javascript"] = @"true";
            _dictionary[@"ecmascriptversion"] = @"1.3";
            _dictionary[@"tagwriter"] = @"System.Web.UI.HtmlTextWriter";
            return true;
        }

        private bool MozillaProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            System.Collections.IDictionary _dictionary = browserCaps.Capabilities;
            GeckoProcess(headers, browserCaps);
            return true;
        }

        private bool GeckoProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            System.Collections.IDictionary _dictionary = browserCaps.Capabilities;
            // Order matters: when Netfront34Process matches, SharpmfpProcess is never run, so its
            // wider set of values is not applied.
            if ((Netfront34Process(headers, browserCaps) == false)) {
                SharpmfpProcess(headers, browserCaps);
            }
            return true;
        }

        private bool SharpmfpProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            System.Collections.IDictionary _dictionary = browserCaps.Capabilities;
            string s = browserCaps[string.Empty];
            bool _match;
            System.Web.Configuration.RegexWorker w = new System.Web.Configuration.RegexWorker(browserCaps);
            // This pattern is looser than the one in Netfront34Process, because any text may
            // follow "NetFront/".
            _match = w.ProcessRegex(s, @"\(MFP;.*\).*NetFront/.*");
            if ((_match == false)) {
                return false;
            }
            // The pattern is run again on the same string because the ${major}, ${minor} and
            // ${version} lookups below read the groups from the latest ProcessRegex call on w.
            _match = w.ProcessRegex(browserCaps[string.Empty], @"\(MFP;.*\).*NetFront/(?'version'((?'major'\d+).(?'minor'\d+)))");
            _dictionary[@"browser"] = "SharpMFP";
            _dictionary[@"css1"] = @"true";
            _dictionary[@"css2"] = @"true";
            _dictionary[@"ecmascriptversion"] = @"1.3";
            _dictionary[@"frames"] = @"true";
            _dictionary[@"javascript"] = @"true";
            _dictionary[@"preferredImageMime"] = @"image/jpeg";
            _dictionary[@"cookies"] = @"false";
            _dictionary[@"inputType"] = @"virtualKeyboard";
            _dictionary[@"isColor"] = @"true";
            _dictionary[@"isMobileDevice"] = @"false";
            _dictionary[@"majorversion"] = w["${major}"];
            _dictionary[@"maximumRenderedPageSize"] = @"300000";
            _dictionary[@"minorversion"] = w["${minor}"];
            _dictionary[@"screenBitDepth"] = @"32";
            _dictionary[@"supportsBold"] = @"true";
            _dictionary[@"supportsCallback"] = @"true";
            _dictionary[@"supportsCss"] = @"true";
            _dictionary[@"supportsDivNoWrap"] = @"false";
            _dictionary[@"supportsFontName"] = @"true";
            _dictionary[@"supportsFontSize"] = @"true";
            _dictionary[@"supportsImageSubmit"] = @"true";
            _dictionary[@"supportsItalic"] = @"true";
            _dictionary[@"supportsMaintainScrollPositionOnPostback"] = @"true";
            _dictionary[@"type"] = @"desktop";
            _dictionary[@"tables"] = @"true";
            _dictionary[@"version"] = w["${version}"];
            _dictionary[@"w3cdomversion"] = @"1.0";
            _dictionary[@"tagwriter"] = @"System.Web.UI.HtmlTextWriter";
            return true;
        }

        /// <summary>
        /// The base entries are kept, and the empty key is added so the headers used for matching
        /// include the value that both regex methods read.
        /// </summary>
        protected override void PopulateMatchedHeaders(System.Collections.IDictionary dictionary) {
            base.PopulateMatchedHeaders(dictionary);
            dictionary[@""] = null;
        }
    }
}
