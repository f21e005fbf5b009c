using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// The projects jobs can be charged to.
    /// </summary>
    public static class ProjectBLL
    {
        public static ProjectInfoEntity GetProjectByID(string projectId)
        {
            return DbHelper.QueryFirst<ProjectInfoEntity>("SELECT ProjectID, ProjectName FROM Projects WHERE ProjectID = ?", projectId);
        }
    }
}
