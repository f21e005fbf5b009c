using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class ProjectBLL
    {
        public static ProjectInfoEntity GetProjectByID(string projectId) { throw new NotImplementedException(); }
    }
}
