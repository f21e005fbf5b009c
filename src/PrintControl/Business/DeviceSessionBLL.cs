using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class DeviceSessionBLL
    {
        public static DeviceSessionEntity GetDeviceSessionBySerialNumber(string serialNumber) { throw new NotImplementedException(); }
    }
}
