using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class ConfigsBLL
    {
        public static ConfigFunctionEntity GetConfigFunctionByUserID(int userId) { throw new NotImplementedException(); }
    }
}
