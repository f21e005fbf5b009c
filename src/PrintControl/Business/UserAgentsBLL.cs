using System.Collections.Generic;
using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// Agents: users who release other users' jobs.
    /// </summary>
    public static class UserAgentsBLL
    {
        /// <summary>
        /// The users whose jobs the agent releases.
        /// </summary>
        public static IEnumerable<UsersEntity> GetUsersEntitiesWithAgentsByAgentUserId(int agentUserId)
        {
            return DbHelper.Query<UsersEntity>(
                "SELECT u.UserID, u.UserName, u.UserFullName, u.CardID FROM Users u JOIN UserAgents a ON a.UserID = u.UserID WHERE a.AgentUserID = ?", agentUserId);
        }
    }
}
