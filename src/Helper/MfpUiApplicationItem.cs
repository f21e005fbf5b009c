namespace Helper
{
    /// <summary>
    /// What the site knows of one MFP's panel: the device, and who is logged in on it. Kept in the
    /// application state under "MfpUiApplicationItem." + serial number.
    /// </summary>
    public class MfpUiApplicationItem
    {
        public string MfpDeviceId { get; set; }
        public string MfpSerialNumber { get; set; }
        public string MfpIpAddress { get; set; }
        public string UserMfpLoginId { get; set; }
        public string UserName { get; set; }
        public Osa.Util.OsaRequestInfo OsaInfo { get; set; }
    }
}
