using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// The sessions the MFPs opened with this application.
    /// </summary>
    public static class DeviceSessionBLL
    {
        /// <summary>
        /// The MFP's latest session.
        /// </summary>
        public static DeviceSessionEntity GetDeviceSessionBySerialNumber(string serialNumber)
        {
            return DbHelper.QueryFirst<DeviceSessionEntity>("SELECT DeviceId FROM DeviceSession WHERE SerialNumber = ? ORDER BY UpdateTime DESC", serialNumber);
        }
    }
}
