namespace PrintControl.Common
{
    /// <summary>
    /// One held job in a FileList: Sets is the copy count, Duplex "0" one-sided, EcoPrint and
    /// Save "1" for on.
    /// </summary>
    public class JobInfo
    {
        public string QueueId { get; set; }
        public string UserId { get; set; }
        public string FileName { get; set; }
        public string PrintTime { get; set; }
        public string Pages { get; set; }
        public string Sets { get; set; }
        public string EcoPrint { get; set; }
        public string Duplex { get; set; }
        public string Save { get; set; }
        public string ProjectId { get; set; }
    }
}
