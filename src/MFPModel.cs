/*
 * Parses the MFP browser's User-Agent once, in the constructor, into three read-only properties:
 * whether it is the HTML browser, the OSA major version and the color mode.
 */
using System.Text.RegularExpressions;
using System.Web;

/// <summary>
/// The MFP's model, as its browser names itself in the User-Agent:
/// "OSA/&lt;version&gt; (&lt;Browser|Embedded&gt;; &lt;BW|Color|256&gt;)", e.g. "OSA/4.0 (Browser; Color)".
/// </summary>
public class MFPModel
{
    public bool IsHtmlBrowser { get; private set; }
    public E_EA_OSA_TYPE OSAVersion { get; private set; }
    public E_EA_COLOR_TYPE ColorMode { get; private set; }

    public MFPModel(HttpRequest request)
    {
        // Only the first digit of the version is captured, because [.\d]* skips the rest; for
        // "OSA/4.0 (Browser; Color)" the groups are "4", "Browser" and "Color". With no match, or
        // a null User-Agent, every group is empty, so the fallbacks below apply: not a browser,
        // Other and unknow.
        Match match = Regex.Match(request.UserAgent ?? "", @"OSA/(\d)[.\d]* \((\w+); (\w+)\)");
        IsHtmlBrowser = match.Groups[2].Value == "Browser";
        switch (match.Groups[1].Value)
        {
            case "2": OSAVersion = E_EA_OSA_TYPE.OSA20; break;
            case "3": OSAVersion = E_EA_OSA_TYPE.OSA30; break;
            case "4": OSAVersion = E_EA_OSA_TYPE.OSA40; break;
            default: OSAVersion = E_EA_OSA_TYPE.Other; break;
        }
        switch (match.Groups[3].Value)
        {
            case "BW": ColorMode = E_EA_COLOR_TYPE.BWCOLOR; break;
            case "Color": ColorMode = E_EA_COLOR_TYPE.FULLCOLOR; break;
            case "256": ColorMode = E_EA_COLOR_TYPE.COLOR256; break;
            default: ColorMode = E_EA_COLOR_TYPE.unknow; break;
        }
    }
}
