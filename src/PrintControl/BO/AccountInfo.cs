using System;

namespace PrintControl.BO
{
    /// <summary>
    /// A department or public account that jobs can be charged to (table Accounts).
    /// </summary>
    public class AccountInfo
    {
        public int AccountID { get; set; }
        public string AccountName { get; set; }
        public decimal Balance { get; set; }
    }
}
