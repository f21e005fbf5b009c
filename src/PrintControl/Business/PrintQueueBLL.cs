using System;
using System.Collections;
using System.Collections.Generic;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    public static class PrintQueueBLL
    {
        public static string GetJobListByUser(string userId, string printerIp) { throw new NotImplementedException(); }
        public static FileList SendJobList(string xml) { throw new NotImplementedException(); }
        public static PrintQueueEntity GetPrintQueueByID(string queueId) { throw new NotImplementedException(); }
        public static void ReleaseFollowMeJob(PrintQueueEntity queue) { throw new NotImplementedException(); }
        public static void ReleaseFollowMeJob(string queueId, string printerIp) { throw new NotImplementedException(); }
        public static void ReleaseFollowMeJob(UsersEntity user, PrintersEntity printer, string projectId) { throw new NotImplementedException(); }
        public static void ReleaseFollowMeJob(List<string> queueIds, string printerIp) { throw new NotImplementedException(); }
        public static void InsertPrintQueue(PrintQueueEntity queue) { throw new NotImplementedException(); }
        public static PrintQueueEntity GetFollowMeFirstJob(string printerIp) { throw new NotImplementedException(); }
        public static string DeleteJob(string queueIds, string userId) { throw new NotImplementedException(); }
        public static void ReleaseCardAuditJob(UsersEntity user, PrintersEntity printer) { throw new NotImplementedException(); }
        public static void ReleaseCardAuditJob(List<string> queueIds) { throw new NotImplementedException(); }
        public static void ReleaseCardFollowMeJob(UsersEntity user, PrintersEntity printer) { throw new NotImplementedException(); }
        public static IEnumerable<PrintQueueEntity> GetCardReleaseQueue(string userName) { throw new NotImplementedException(); }
        public static IEnumerable<PrintQueueEntity> GetCardReleaseQueue() { throw new NotImplementedException(); }
        public static IEnumerable<PrintQueueEntity> GetFollowMeQueue(string userName) { throw new NotImplementedException(); }
        public static IEnumerable<PrintQueueEntity> GetFollowMeAndCardReleasePrintJobs(string userName) { throw new NotImplementedException(); }
        public static IEnumerable<PrintQueueEntity> GetAuditPrintQueue(string auditUser, out bool isAuditUser) { throw new NotImplementedException(); }
        public static void AuditJobs(List<string> queueIds, string auditUser, string auditUserFullName, string reason, string comment, string status, bool sendMail) { throw new NotImplementedException(); }
        public static void DenyPrintQueues(List<string> queueIds, string reason) { throw new NotImplementedException(); }
    }
}
