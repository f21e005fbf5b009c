using System;

namespace PrintControl.Entity
{
    /// <summary>
    /// A user of the print control system (table Users).
    /// </summary>
    public class UsersEntity
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string UserFullName { get; set; }
        public string CardID { get; set; }
    }
}
