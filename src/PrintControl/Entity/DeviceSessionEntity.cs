using System;

namespace PrintControl.Entity
{
    /// <summary>
    /// The session an MFP opened with this application (table DeviceSession).
    /// </summary>
    public class DeviceSessionEntity
    {
        public string DeviceId { get; set; }
    }
}
