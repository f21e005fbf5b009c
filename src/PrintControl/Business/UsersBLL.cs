using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class UsersBLL
    {
        public static class Sharp
        {
            public static string LoginOnPU(string userName, string password) { throw new NotImplementedException(); }
            public static Restrictions GetBlankUserAcl() { throw new NotImplementedException(); }
            public static Restrictions GetUserACL(UsersEntity user, PrintersEntity printer) { throw new NotImplementedException(); }
            public static void MaintainUserMfpidByUserName(string userName, out string mfpLoginId, out string mfpPassword) { throw new NotImplementedException(); }
        }

        public static string LoginOnPU(string cardId) { throw new NotImplementedException(); }
        public static UsersEntity GetUserByName(string userName) { throw new NotImplementedException(); }
        public static UsersEntity GetUserByCardId(string cardId) { throw new NotImplementedException(); }
        public static UsersEntity GetUserByMfpLoginId(string mfpLoginId) { throw new NotImplementedException(); }
        public static UsersEntity GetUserByID(int userId) { throw new NotImplementedException(); }
        public static bool CheckUser(UsersEntity user, PrintersEntity printer) { throw new NotImplementedException(); }
        public static decimal GetBalance(int userId, out bool isUnlimited) { throw new NotImplementedException(); }
        public static void UpdateUser(UsersEntity user) { throw new NotImplementedException(); }
        public static bool Validate(string userName, string password) { throw new NotImplementedException(); }
        public static AccountInfo GetAccountInfo(string userName, string printerIp) { throw new NotImplementedException(); }
        public static string GetCurrentSweapCardUserName(string printerIp) { throw new NotImplementedException(); }
        public static List<AccountInfo> GetAllAccount() { throw new NotImplementedException(); }
        public static List<AccountInfo> GetAccountByIndex(int index) { throw new NotImplementedException(); }
        public static string GetUserRoleBase(string userName) { throw new NotImplementedException(); }
    }
}
