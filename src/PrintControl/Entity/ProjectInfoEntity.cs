using System;

namespace PrintControl.Entity
{
    /// <summary>
    /// A project a print job can be charged to (table Projects).
    /// </summary>
    public class ProjectInfoEntity
    {
        public string ProjectID { get; set; }
        public string ProjectName { get; set; }
    }
}
