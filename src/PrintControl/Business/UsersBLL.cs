using System;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// Users: login, cards, MFP login ids, balances, restrictions and accounts.
    /// </summary>
    public static class UsersBLL
    {
        private const string UserColumns = "SELECT UserID, UserName, UserFullName, CardID FROM Users ";
        private const int AccountPageSize = 10;

        /// <summary>
        /// The calls of the Sharp MFP applications.
        /// </summary>
        public static class Sharp
        {
            /// <summary>
            /// "0" the name and password match, "1" no such user, "2" a wrong password.
            /// </summary>
            public static string LoginOnPU(string userName, string password)
            {
                object stored = DbHelper.Scalar("SELECT IFNULL(Password, '') FROM Users WHERE UserName = ?", userName);
                if (stored == null)
                {
                    return "1";
                }
                return stored.ToString() == (password ?? "") ? "0" : "2";
            }

            /// <summary>
            /// The restrictions of a user who has not logged in (stored with no user).
            /// </summary>
            public static Restrictions GetBlankUserAcl()
            {
                return new Restrictions
                {
                    RestrictionList = DbHelper.Query<Restriction>("SELECT FunctionType, RestrictionCode FROM Restrictions WHERE UserID IS NULL AND PrinterID IS NULL")
                };
            }

            /// <summary>
            /// The user's restrictions at the printer: those set for that printer come before those
            /// set for every printer, so that they count first.
            /// </summary>
            public static Restrictions GetUserACL(UsersEntity user, PrintersEntity printer)
            {
                return new Restrictions
                {
                    RestrictionList = DbHelper.Query<Restriction>(
                        "SELECT FunctionType, RestrictionCode FROM Restrictions WHERE UserID = ? AND (PrinterID IS NULL OR PrinterID = ?) ORDER BY PrinterID IS NULL",
                        user.UserID, printer.PrinterID)
                };
            }

            /// <summary>
            /// The user's login number and password on the MFPs; a user without one is given the
            /// next free number and a new 4-digit password.
            /// </summary>
            public static void MaintainUserMfpidByUserName(string userName, out string mfpLoginId, out string mfpPassword)
            {
                mfpLoginId = Convert.ToString(DbHelper.Scalar("SELECT MfpLoginId FROM Users WHERE UserName = ?", userName));
                mfpPassword = Convert.ToString(DbHelper.Scalar("SELECT MfpPassword FROM Users WHERE UserName = ?", userName));
                if (!string.IsNullOrEmpty(mfpLoginId))
                {
                    return;
                }
                mfpLoginId = Convert.ToString(DbHelper.Scalar("SELECT IFNULL(MAX(CAST(MfpLoginId AS INTEGER)), 10000) + 1 FROM Users"));
                mfpPassword = new Random().Next(10000).ToString("D4");
                DbHelper.Execute("UPDATE Users SET MfpLoginId = ?, MfpPassword = ? WHERE UserName = ?", mfpLoginId, mfpPassword, userName);
            }
        }

        /// <summary>
        /// "0" a user has this card, "1" none has.
        /// </summary>
        public static string LoginOnPU(string cardId)
        {
            return GetUserByCardId(cardId) != null ? "0" : "1";
        }

        public static UsersEntity GetUserByName(string userName)
        {
            return DbHelper.QueryFirst<UsersEntity>(UserColumns + "WHERE UserName = ?", userName);
        }

        public static UsersEntity GetUserByCardId(string cardId)
        {
            return DbHelper.QueryFirst<UsersEntity>(UserColumns + "WHERE CardID = ? AND CardID <> ''", cardId);
        }

        public static UsersEntity GetUserByMfpLoginId(string mfpLoginId)
        {
            return DbHelper.QueryFirst<UsersEntity>(UserColumns + "WHERE MfpLoginId = ?", mfpLoginId);
        }

        public static UsersEntity GetUserByID(int userId)
        {
            return DbHelper.QueryFirst<UsersEntity>(UserColumns + "WHERE UserID = ?", userId);
        }

        /// <summary>
        /// Whether the user may use the printer: users with no printer group use every printer,
        /// the others only the printers of their group.
        /// </summary>
        public static bool CheckUser(UsersEntity user, PrintersEntity printer)
        {
            if (user == null || printer == null)
            {
                return false;
            }
            object group = DbHelper.Scalar("SELECT IFNULL(PrinterGroupID, '') FROM Users WHERE UserID = ?", user.UserID);
            return group != null && (group.ToString() == "" || group.ToString() == printer.PrinterGroupID);
        }

        public static decimal GetBalance(int userId, out bool isUnlimited)
        {
            isUnlimited = Convert.ToString(DbHelper.Scalar("SELECT IsUnlimited FROM Users WHERE UserID = ?", userId)) == "Y";
            return Convert.ToDecimal(DbHelper.Scalar("SELECT Balance FROM Users WHERE UserID = ?", userId));
        }

        public static void UpdateUser(UsersEntity user)
        {
            DbHelper.Execute("UPDATE Users SET UserName = ?, UserFullName = ?, CardID = ? WHERE UserID = ?",
                user.UserName, user.UserFullName, user.CardID, user.UserID);
        }

        public static bool Validate(string userName, string password)
        {
            return Sharp.LoginOnPU(userName, password) == "0";
        }

        /// <summary>
        /// The account the user's jobs are charged to, when the user may use the printer.
        /// </summary>
        public static AccountInfo GetAccountInfo(string userName, string printerIp)
        {
            if (!CheckUser(GetUserByName(userName), PrintersBLL.GetPrinterByPrinterIP(printerIp)))
            {
                return null;
            }
            return DbHelper.QueryFirst<AccountInfo>(
                "SELECT a.AccountID, a.AccountName, a.Balance FROM Accounts a JOIN Users u ON u.AccountID = a.AccountID WHERE u.UserName = ?", userName);
        }

        /// <summary>
        /// The user logged in by card on the MFP at printerIp, "" when none is.
        /// </summary>
        public static string GetCurrentSwipeCardUserName(string printerIp)
        {
            return Convert.ToString(DbHelper.Scalar(
                "SELECT d.LoginUserName FROM DeviceSession d JOIN Printers p ON p.MFPSN = d.SerialNumber WHERE p.PrinterIP = ? ORDER BY d.UpdateTime DESC LIMIT 1", printerIp));
        }

        /// <summary>
        /// The public accounts.
        /// </summary>
        public static List<AccountInfo> GetAllAccount()
        {
            return DbHelper.Query<AccountInfo>("SELECT AccountID, AccountName, Balance FROM Accounts WHERE IsPublic = 'Y' ORDER BY AccountID");
        }

        /// <summary>
        /// One page (from 0, 10 a page) of the public accounts.
        /// </summary>
        public static List<AccountInfo> GetAccountByIndex(int index)
        {
            return DbHelper.Query<AccountInfo>("SELECT AccountID, AccountName, Balance FROM Accounts WHERE IsPublic = 'Y' ORDER BY AccountID LIMIT ? OFFSET ?",
                AccountPageSize, index * AccountPageSize);
        }

        /// <summary>
        /// The user's copy role, as SharpWebUtility maps it from the user's configured functions.
        /// </summary>
        public static string GetUserRoleBase(string userName)
        {
            return SharpWebUtility.GetRoleBaseByUserName(userName);
        }
    }
}
