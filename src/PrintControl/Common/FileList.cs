using System.Collections.Generic;

namespace PrintControl.Common
{
    /// <summary>
    /// The held jobs of a user, exchanged as XML with the job list pages: Money is the user's
    /// balance ("U" when unlimited).
    /// </summary>
    public class FileList
    {
        public string Money { get; set; }
        public List<JobInfo> JobInfos { get; set; }

        public FileList()
        {
            JobInfos = new List<JobInfo>();
        }
    }
}
