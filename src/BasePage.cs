using System.Web.UI;

/// <summary>
/// Base of the MFP's entry page: keeps what the site knows of each MFP's panel in the
/// application state.
/// </summary>
public class BasePage : Page
{
    /// <summary>
    /// Key prefix of an MFP's item in the application state; the serial number follows.
    /// </summary>
    public const string MfpUiApplicationKey = "MfpUiApplicationItem.";

    /// <summary>
    /// Stores the item as the one of its MFP (by serial number), replacing the one before.
    /// </summary>
    public void MaintainMfpUiApplication(Helper.MfpUiApplicationItem item)
    {
        Application.Lock();
        Application[MfpUiApplicationKey + item.MfpSerialNumber] = item;
        Application.UnLock();
    }
}
