using System;
using System.Collections.Generic;
using System.Linq;
using PrintControl.Common;
using PrintControl.Entity;

namespace PrintControl.Business
{
    /// <summary>
    /// Held print jobs (QUEUE_STATUS 'F' follow-me, released at any follow-me MFP; 'C' card
    /// release, released at the printer it was sent to; 'A' waiting for its AUDIT_USER) and their
    /// release to a printer ('P') or denial ('D').
    /// </summary>
    public static class PrintQueueBLL
    {
        private const string QueueColumns = "SELECT QUEUE_ID, PRINTERID, USER_NAME, DOCUMENT_TITLE, TOTAL_PAGES, COPIES, DUPLEX, COLOR, PAPER_SIZE, IP, " +
            "SUBMIT_TIME, QUEUE_STATUS, PROJECT_ID, PROJECT_NAME, Uda01, Uda02, Uda03 FROM PrintQueue ";

        /// <summary>
        /// The user's (by UserID) jobs that can be released at the printer, as the XML of a
        /// FileList: follow-me jobs when it is a follow-me printer, and its card-release jobs.
        /// </summary>
        public static string GetJobListByUser(string userId, string printerIp)
        {
            FileList fileList = new FileList();
            List<PrintQueueEntity> queues = DbHelper.Query<PrintQueueEntity>(
                "SELECT q.* FROM PrintQueue q JOIN Users u ON u.UserName = q.USER_NAME JOIN Printers p ON p.PrinterIP = ? " +
                "WHERE u.UserID = ? AND ((q.QUEUE_STATUS = 'F' AND p.IsFollowMe = 'Y') OR (q.QUEUE_STATUS = 'C' AND q.PRINTERID = p.PrinterID)) ORDER BY q.SUBMIT_TIME",
                printerIp, userId);
            foreach (PrintQueueEntity q in queues)
            {
                fileList.JobInfos.Add(TakeSettings(new JobInfo
                {
                    QueueId = q.QUEUE_ID,
                    UserId = userId,
                    FileName = q.DOCUMENT_TITLE,
                    PrintTime = q.SUBMIT_TIME.ToString("yyyy-MM-dd HH:mm"),
                    Pages = q.TOTAL_PAGES.ToString(),
                    ProjectId = q.PROJECT_ID
                }, q));
            }
            return Utility.GetSerializerXml(fileList);
        }

        /// <summary>
        /// The jobs a page chose to print, from its FileList XML. A job listed with no copies
        /// ("0": the page does not know its settings) takes its copies, duplex, eco print and save
        /// from its own row.
        /// </summary>
        public static FileList SendJobList(string xml)
        {
            FileList fileList = Utility.DeSerializerFromXml<FileList>(xml);
            foreach (JobInfo job in fileList.JobInfos.Where(j => j.Sets == "0"))
            {
                PrintQueueEntity queue = GetPrintQueueByID(job.QueueId);
                if (queue != null)
                {
                    TakeSettings(job, queue);
                }
            }
            return fileList;
        }

        /// <summary>
        /// The job's copies, eco print, duplex and save as a FileList carries them.
        /// </summary>
        private static JobInfo TakeSettings(JobInfo job, PrintQueueEntity queue)
        {
            job.Sets = queue.COPIES.ToString();
            job.EcoPrint = queue.Uda01 == "Y" ? "1" : "0";
            job.Duplex = queue.DUPLEX == "D" ? "1" : "0";
            job.Save = queue.Uda02 == "Y" ? "1" : "0";
            return job;
        }

        public static PrintQueueEntity GetPrintQueueByID(string queueId)
        {
            return DbHelper.QueryFirst<PrintQueueEntity>(QueueColumns + "WHERE QUEUE_ID = ?", queueId);
        }

        /// <summary>
        /// Prints the job, with the settings it carries, at the MFP it was chosen at (Uda03).
        /// </summary>
        public static void ReleaseFollowMeJob(PrintQueueEntity queue)
        {
            Release(queue, queue.Uda03);
        }

        public static void ReleaseFollowMeJob(string queueId, string printerIp)
        {
            Release(GetPrintQueueByID(queueId), printerIp);
        }

        /// <summary>
        /// Prints all the user's follow-me jobs at the printer, charged to the project when one
        /// is given.
        /// </summary>
        public static void ReleaseFollowMeJob(UsersEntity user, PrintersEntity printer, string projectId)
        {
            ProjectInfoEntity project = string.IsNullOrEmpty(projectId) ? null : ProjectBLL.GetProjectByID(projectId);
            foreach (PrintQueueEntity queue in GetFollowMeQueue(user.UserName))
            {
                if (project != null)
                {
                    queue.PROJECT_ID = project.ProjectID;
                    queue.PROJECT_NAME = project.ProjectName;
                }
                Release(queue, printer.PrinterIP);
            }
        }

        public static void ReleaseFollowMeJob(List<string> queueIds, string printerIp)
        {
            foreach (string queueId in queueIds)
            {
                ReleaseFollowMeJob(queueId, printerIp);
            }
        }

        /// <summary>
        /// Stores the job as it is (replacing a job of the same id): a printed job saved for
        /// printing again comes back held.
        /// </summary>
        public static void InsertPrintQueue(PrintQueueEntity queue)
        {
            DbHelper.Execute("INSERT OR REPLACE INTO PrintQueue (QUEUE_ID, PRINTERID, USER_NAME, DOCUMENT_TITLE, TOTAL_PAGES, COPIES, DUPLEX, COLOR, PAPER_SIZE, IP, " +
                "SUBMIT_TIME, QUEUE_STATUS, PROJECT_ID, PROJECT_NAME, Uda01, Uda02, Uda03) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                queue.QUEUE_ID, queue.PRINTERID, queue.USER_NAME, queue.DOCUMENT_TITLE, queue.TOTAL_PAGES, queue.COPIES, queue.DUPLEX, queue.COLOR,
                queue.PAPER_SIZE, queue.IP, queue.SUBMIT_TIME.ToString("yyyy-MM-dd HH:mm:ss"), queue.QUEUE_STATUS, queue.PROJECT_ID, queue.PROJECT_NAME,
                queue.Uda01, queue.Uda02, queue.Uda03);
        }

        /// <summary>
        /// The oldest held follow-me job last chosen at the MFP (Uda03).
        /// </summary>
        public static PrintQueueEntity GetFollowMeFirstJob(string printerIp)
        {
            return DbHelper.QueryFirst<PrintQueueEntity>(QueueColumns + "WHERE QUEUE_STATUS = 'F' AND Uda03 = ? ORDER BY SUBMIT_TIME", printerIp);
        }

        /// <summary>
        /// Deletes the jobs (ids joined by ';') that belong to the user (by UserID): "0" all were
        /// deleted, "1" some were not the user's or not found.
        /// </summary>
        public static string DeleteJob(string ids, string userId)
        {
            string[] queueIds = ids.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            int deleted = 0;
            foreach (string queueId in queueIds)
            {
                deleted += DbHelper.Execute("DELETE FROM PrintQueue WHERE QUEUE_ID = ? AND USER_NAME = (SELECT UserName FROM Users WHERE UserID = ?)", queueId, userId);
            }
            return deleted == queueIds.Length ? "0" : "1";
        }

        /// <summary>
        /// Prints the user's card-release jobs sent to this printer.
        /// </summary>
        public static void ReleaseCardAuditJob(UsersEntity user, PrintersEntity printer)
        {
            foreach (PrintQueueEntity queue in GetCardReleaseQueue(user.UserName).Where(q => q.PRINTERID == printer.PrinterID))
            {
                Release(queue, printer.PrinterIP);
            }
        }

        /// <summary>
        /// Prints the card-release jobs at the printers they were sent to.
        /// </summary>
        public static void ReleaseCardAuditJob(List<string> queueIds)
        {
            foreach (PrintQueueEntity queue in GetCardReleaseQueue().Where(q => queueIds.Contains(q.QUEUE_ID)))
            {
                Release(queue, PrinterIP(queue.PRINTERID));
            }
        }

        /// <summary>
        /// Prints the user's follow-me jobs at the printer where the user's card was read.
        /// </summary>
        public static void ReleaseCardFollowMeJob(UsersEntity user, PrintersEntity printer)
        {
            ReleaseFollowMeJob(user, printer, null);
        }

        public static IEnumerable<PrintQueueEntity> GetCardReleaseQueue(string userName)
        {
            return DbHelper.Query<PrintQueueEntity>(QueueColumns + "WHERE QUEUE_STATUS = 'C' AND USER_NAME = ? ORDER BY SUBMIT_TIME", userName);
        }

        public static IEnumerable<PrintQueueEntity> GetCardReleaseQueue()
        {
            return DbHelper.Query<PrintQueueEntity>(QueueColumns + "WHERE QUEUE_STATUS = 'C' ORDER BY SUBMIT_TIME");
        }

        public static IEnumerable<PrintQueueEntity> GetFollowMeQueue(string userName)
        {
            return DbHelper.Query<PrintQueueEntity>(QueueColumns + "WHERE QUEUE_STATUS = 'F' AND USER_NAME = ? ORDER BY SUBMIT_TIME", userName);
        }

        public static IEnumerable<PrintQueueEntity> GetFollowMeAndCardReleasePrintJobs(string userName)
        {
            return DbHelper.Query<PrintQueueEntity>(QueueColumns + "WHERE QUEUE_STATUS IN ('F', 'C') AND USER_NAME = ? ORDER BY SUBMIT_TIME", userName);
        }

        /// <summary>
        /// The jobs waiting for the user's audit; isAuditUser tells whether the user audits jobs.
        /// </summary>
        public static IEnumerable<PrintQueueEntity> GetAuditPrintQueue(string auditUser, out bool isAuditUser)
        {
            isAuditUser = Convert.ToString(DbHelper.Scalar("SELECT IsAuditor FROM Users WHERE UserName = ?", auditUser)) == "Y";
            return DbHelper.Query<PrintQueueEntity>(QueueColumns + "WHERE QUEUE_STATUS = 'A' AND AUDIT_USER = ? ORDER BY SUBMIT_TIME", auditUser);
        }

        /// <summary>
        /// Decides the jobs waiting for auditUser's audit: status "P" passes them (held for card
        /// release at their printer, and released there at once when printNow), any other denies
        /// them; auditedBy, reason and comment are kept with each job.
        /// </summary>
        public static void AuditJobs(List<string> queueIds, string auditUser, string auditedBy, string reason, string comment, string status, bool printNow)
        {
            string newStatus = status != "P" ? "D" : "C";
            foreach (string queueId in queueIds)
            {
                if (DbHelper.Execute("UPDATE PrintQueue SET QUEUE_STATUS = ?, AUDITED_BY = ?, AUDIT_NOTE = ? WHERE QUEUE_ID = ? AND QUEUE_STATUS = 'A' AND AUDIT_USER = ?",
                    newStatus, auditedBy, (reason + " " + comment).Trim(), queueId, auditUser) == 1 && newStatus == "C" && printNow)
                {
                    PrintQueueEntity queue = GetPrintQueueByID(queueId);
                    Release(queue, PrinterIP(queue.PRINTERID));
                }
            }
        }

        /// <summary>
        /// Denies the jobs, keeping the reason with them.
        /// </summary>
        public static void DenyPrintQueues(List<string> queueIds, string reason)
        {
            foreach (string queueId in queueIds)
            {
                DbHelper.Execute("UPDATE PrintQueue SET QUEUE_STATUS = 'D', AUDIT_NOTE = ? WHERE QUEUE_ID = ?", reason, queueId);
            }
        }

        private static string PrinterIP(int printerId)
        {
            return Convert.ToString(DbHelper.Scalar("SELECT PrinterIP FROM Printers WHERE PrinterID = ?", printerId));
        }

        /// <summary>
        /// Marks the job printed, with the settings it carries, and hands it to the printer, only
        /// while it is still held ('F' or 'C'): any other job keeps its status, no job (null) prints nothing.
        /// </summary>
        private static void Release(PrintQueueEntity queue, string printerIp)
        {
            if (queue == null || DbHelper.Execute("UPDATE PrintQueue SET QUEUE_STATUS = 'P', TOTAL_PAGES = ?, COPIES = ?, DUPLEX = ?, PROJECT_ID = ?, PROJECT_NAME = ?, " +
                "Uda01 = ?, Uda02 = ?, Uda03 = ? WHERE QUEUE_ID = ? AND QUEUE_STATUS IN ('F', 'C')",
                queue.TOTAL_PAGES, queue.COPIES, queue.DUPLEX, queue.PROJECT_ID, queue.PROJECT_NAME, queue.Uda01, queue.Uda02, printerIp, queue.QUEUE_ID) == 0)
            {
                return;
            }
            queue.QUEUE_STATUS = "P";
            queue.Uda03 = printerIp;
            Printer.PrinterStandIn.Print(queue, printerIp);
        }
    }
}
