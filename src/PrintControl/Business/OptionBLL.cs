using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class OptionBLL
    {
        public static bool EnableProject() { throw new NotImplementedException(); }
        public static string GetOpenLdapAddress() { throw new NotImplementedException(); }
        public static void SaveOpenLdapAddress(string address, bool changeCard) { throw new NotImplementedException(); }
        public static bool IsLargePaper(string paperSize) { throw new NotImplementedException(); }
        public static void SaveChangeCardID(bool changeCard) { throw new NotImplementedException(); }
        public static bool NeedChangeCardID() { throw new NotImplementedException(); }
        public static bool UserNameBaseOnMFP() { throw new NotImplementedException(); }
        public static void SaveUserNameBaseOnMFP(bool userNameBaseOnMFP) { throw new NotImplementedException(); }
    }
}
