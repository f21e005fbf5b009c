using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class UserAgentsBLL
    {
        public static IEnumerable<UsersEntity> GetUsersEntitiesWithAgentsByAgentUserId(int agentUserId) { throw new NotImplementedException(); }
    }
}
