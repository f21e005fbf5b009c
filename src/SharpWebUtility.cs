/*
 * Gives MFP devices and their plug-ins static entry points to log users in and read their rights
 * and balances. The same entry points list, release, approve and remove held print jobs, and
 * record job results and costs. Each method finds the user and printer through UsersBLL and
 * PrintersBLL and then passes the work to the business classes. Devices are identified by IP
 * address. Most methods answer with string codes: "0" for success, "1" for failure or not found,
 * and "3" when the user may not use the device. SendJobList stores the releasing device's IP in
 * Uda03, and SendFollowMeJob reads it back when DoNext runs. Two methods start a worker thread
 * that reads its argument list by position, and the class keeps no state of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Entity;
using PrintControl.Business;
using System.Threading;

/// <summary>
///SharpWebUtility 的摘要说明
/// </summary>
public class SharpWebUtility
{
    /// <summary>
    /// 用户登录PU，并取得此用户的权限
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="password"></param>
    /// <param name="restrictions">如果登录失败，则返回null，成功时返回来此用户的Restriction</param>
    /// <returns></returns>
    public static string LoginOnPu(string userName, string password, string ipAddress, out Restrictions restrictions)
    {
        // Returns the login code and fills restrictions only when the final code is "0". Any other
        // code leaves restrictions null, including the "3" set when CheckUser rejects the user for
        // the printer at ipAddress.
        LogHelper.WriteInfoLog(string.Format("SharpWebUtility:LoginOnPU,UserName={0}", userName));
        restrictions = null;
        string loginCode;
        // The name blankuser, matched case-insensitively through ToLower, skips the password check
        // and counts as a successful login. A null userName throws here before any lookup.
        if (userName.ToLower() == "blankuser")
        {
            loginCode = "0";
        }
        else
        {
            loginCode = UsersBLL.Sharp.LoginOnPU(userName, password);
        }

        if (loginCode == "0")
        {
            // Success takes one of two routes. The blank user gets the fixed ACL from
            // GetBlankUserAcl with no printer check. A real user must pass CheckUser against the
            // printer found at ipAddress before its ACL is read.
            if (userName.ToLower() == "blankuser")
            {
                restrictions = UsersBLL.Sharp.GetBlankUserAcl();
            }
            else
            {
                UsersEntity user = UsersBLL.GetUserByName(userName);
                PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
                if (UsersBLL.CheckUser(user, printer))
                {
                    restrictions = UsersBLL.Sharp.GetUserACL(user, printer);
                }
                else
                {
                    loginCode = "3"; //没有权限使用该设备
                }
            }
        }
        return loginCode;
    }

    public static string LoginOnPu(string userName, string password, string ipAddress)
    {
        // Does the same login and device check as the overload above, but with no blankuser
        // shortcut and no ACL lookup. The code from LoginOnPU passes through unchanged unless it
        // is "0" and CheckUser then fails, which turns it into "3".
        LogHelper.WriteInfoLog(string.Format("SharpWebUtility:LoginOnPU,UserName={0}", userName));
        string loginCode = UsersBLL.Sharp.LoginOnPU(userName, password);
        if (loginCode == "0")
        {
            UsersEntity user = UsersBLL.GetUserByName(userName);
            PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
            if (!UsersBLL.CheckUser(user, printer))
            {
                loginCode = "3";  //没有权限使用该设备
            }
        }
        return loginCode;
    }

    /// <summary>
    /// 用USB读卡器登录
    /// </summary>
    /// <param name="cardID"></param>
    /// <returns>"0":成功, "1":没有找到用户, "3"：没有权限使用该设备</returns>
    public static string LoginOnPU_USB(string cardID, string ipAddress, out string username)
    {
        LogHelper.WriteInfoLog(string.Format("LoginOnPU_USB,CardID={0}", cardID));
        username = "";
        // CardBLL.GetCard converts the raw card value first. Both the login and the user lookup
        // below receive that converted value, not the one passed in.
        cardID = CardBLL.GetCard(cardID);

        string loginCode = UsersBLL.LoginOnPU(cardID);

        // The printer is looked up whatever the login result, though it is only used when the code
        // is "0".
        var printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
        if (loginCode == "0")
        {
            // username stays empty unless the login succeeds. It is set before the device check,
            // so a caller gets the name even when the code then becomes "3".
            var user = UsersBLL.GetUserByCardId(cardID);
            username = user.UserName;

            if (!UsersBLL.CheckUser(user, printer))
            {
                loginCode = "3";  //没有权限使用该设备
            }
        }
        LogHelper.WriteInfoLog(string.Format("LoginOnPU_USB,return LoginCode={0}," +
                                             "//用USB读卡器登录,0:成功,1:没有找到用户,3：没有权限使用该设备", loginCode));
        return loginCode;
    }



    /// <summary>
    /// 取得用户的权限
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="ipAddress"></param>
    /// <returns></returns>
    public static Restrictions GetUserRestrictions(string userName, string ipAddress)
    {
        LogHelper.WriteInfoLog(string.Format("SharpWebUtility:GetUserRestrictions,UserName={0}", userName));
        // Null means no rights: the user or printer is unknown, or CheckUser refuses the pair.
        // Callers cannot tell these cases apart.
        UsersEntity user = UsersBLL.GetUserByName(userName);
        PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
        if (user == null || printer == null)
        {
            return null;
        }
        if (!UsersBLL.CheckUser(user, printer))
        {
            return null;
        }
        return UsersBLL.Sharp.GetUserACL(user, printer);
    }

    /// <summary>
    /// 根据MFP登录ID获取用户权限
    /// </summary>
    /// <param name="mfploginid"></param>
    /// <param name="ipAddress"></param>
    /// <returns></returns>
    public static Restrictions GetUserRestrictionsByMfpLoginId(string mfploginid, string ipAddress)
    {
        LogHelper.WriteInfoLog(string.Format("SharpWebUtility:GetUserRestrictionsByMfpid,mfpid={0}", mfploginid));
        // Follows the same rules as GetUserRestrictions, but the user is found by MFP login ID
        // instead of user name.
        UsersEntity user = UsersBLL.GetUserByMfpLoginId(mfploginid);
        PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
        if (user == null || printer == null)
        {
            return null;
        }
        if (!UsersBLL.CheckUser(user, printer))
        {
            return null;
        }
        return UsersBLL.Sharp.GetUserACL(user, printer);
    }

    /// <summary>
    /// 根据MFP登录ID获取用户余额
    /// </summary>
    /// <param name="mfploginid"></param>
    /// <param name="isUnlimited"></param>
    /// <param name="balance"></param>
    /// <param name="userFullName"></param>
    public static void GetBalanceByMfploginId(string mfploginid, out bool isUnlimited, out decimal balance, out string userFullName)
    {
        // All three out values are always assigned. An unknown login ID yields a null name,
        // isUnlimited false and a balance of zero. A known user gets the balance and unlimited
        // flag from UsersBLL.GetBalance.
        UsersEntity user = UsersBLL.GetUserByMfpLoginId(mfploginid);
        if (user != null)
        {
            userFullName = user.UserFullName;
            balance = UsersBLL.GetBalance(user.UserID, out isUnlimited);
        }
        else
        {
            userFullName = null;
            isUnlimited = false;
            balance = 0;
        }
    }

    /// <summary>
    /// 用户刷身份证，系统需要将这写字符转化成普通的Card的ID
    /// </summary>
    /// <param name="originalCardId"></param>
    /// <returns></returns>
    public static string GetParsedCardId(string originalCardId)
    {

        // Applies the same conversion that LoginOnPU_USB applies to a card value before looking it
        // up.
        return CardBLL.GetCard(originalCardId);
    }

    public static string BindUserCard(string userId, string password, string cardId)
    {
        // Binding needs valid credentials first, and any login code other than "0" is returned as
        // is. Callers therefore see the same codes as a normal login.
        string loginCode = UsersBLL.Sharp.LoginOnPU(userId, password);
        if (loginCode != "0")
            return loginCode;

        var user = UsersBLL.GetUserByName(userId);

        // An existing card is never overwritten: a user who already has a non-empty CardID gets
        // "3" and nothing is saved.
        if (!string.IsNullOrEmpty(user.CardID))
        {
            return "3";
        }

        // cardId is stored exactly as passed in; no CardBLL.GetCard conversion is applied on this
        // path.
        user.CardID = cardId;

        UsersBLL.UpdateUser(user);

        return "0";
    }


    private static string GetCustomerIP()
    {
        string IP;
        // When the HTTP_VIA server variable is present, the address comes from
        // HTTP_X_FORWARDED_FOR; otherwise it is REMOTE_ADDR, the connecting peer. This needs a
        // live request, since HttpContext.Current is null outside one.
        if (HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null)  //获取客户端IP
        {
            IP = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
        }
        else
        {
            IP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
        }
        return IP;
    }

    /// <summary>
    /// 终端可以通过该方法发送工作日志信息
    /// </summary>
    /// <param name="jobReport">日志信息</param>
    /// <returns>成功时返回"0"；失败时返回"1"</returns>
    public static string SendJobReport(string jobReport, string ipAddress)
    {
        // The raw report is logged before SavePrintLog runs, so it appears in the log even when
        // saving throws.
        LogHelper.WriteInfoLog(string.Format("SendJobReport:{0}", jobReport));
        try
        {
            // Whatever code SavePrintLog returns is passed back unchanged; only an exception is
            // mapped to "1".
            string result = PrintLogsBLL.SavePrintLog(jobReport, ipAddress);
            LogHelper.WriteInfoLog(string.Format("SendJobReportResult:{0}", result));
            return result;
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("SendJobReport Error.", ex);
            return "1";
        }
    }

    /// <summary>
    /// 获取用户待打印作业列表
    /// </summary>
    /// <param name="userId"></param>
    /// <returns>返回待打印队列列表XML字符串</returns>
    public static string GetJobListByUser(string userId, string printerIp)
    {
        // Returns the queue list as an XML string built by PrintQueueBLL.
        // GetUserFollowMeJobListByUser turns that string back into a FileList.
        LogHelper.WriteInfoLog(string.Format("GetJobListByUser:{0},pinterIP:{1}", userId, printerIp));
        return PrintQueueBLL.GetJobListByUser(userId, printerIp);
    }

    /// <summary>
    /// 获取用户待打印作业列表
    /// </summary>
    /// <param name="mfploginid"></param>
    /// <returns>返回待打印队列列表</returns>
    public static FileList GetUserFollowMeJobListByUser(string mfploginid, string printerIp)
    {
        try
        {
            // An unknown MFP login ID yields null rather than an empty list. The user's numeric
            // UserID, as text, is the key the job list lookup receives.
            UsersEntity entity = UsersBLL.GetUserByMfpLoginId(mfploginid);
            if (entity == null)
            {
                return null;
            }
            var jobxml = GetJobListByUser(entity.UserID.ToString(), printerIp);
            // The XML must match the FileList shape or deserialization throws. Exceptions are
            // passed on to the caller.
            return Utility.DeSerializerFromXml<FileList>(jobxml);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 发送用户选择打印的队列集合
    /// </summary>
    /// <param name="jobList"></param>
    /// <returns>成功时返回"0"；失败时返回"1"</returns>
    public static string SendJobList(string jobList, string ipAddress)
    {
        // Applies the options chosen at the device to each listed job and releases it. The first
        // exception ends the call with "1", and jobs already released earlier in the loop stay
        // released.
        LogHelper.WriteInfoLog(string.Format("SendJobList:{0}", jobList));
        try
        {
            // PrintQueueBLL.SendJobList turns the jobList text into a FileList. Each JobInfo
            // carries a queue ID and the device's choices as strings.
            FileList queues = PrintQueueBLL.SendJobList(jobList);
            foreach (JobInfo jobInfo in queues.JobInfos)
            {
                PrintQueueEntity printQueueEntity = PrintQueueBLL.GetPrintQueueByID(jobInfo.QueueId);
                // A queue ID with no matching entry is logged and skipped, so the rest of the list
                // is still processed.
                if (printQueueEntity == null)
                {
                    LogHelper.WriteWarnLog(string.Format("Print Queue Not Found!GetPrintQueueByID:{0}", jobInfo.QueueId));
                    continue;
                }

                // The page total is rescaled when the set count changes, multiplying before
                // dividing: 20 pages at 2 copies changed to 5 sets gives 20*5/2 = 50. Integer
                // division truncates, so 21 pages, 2 copies and 3 sets gives 31. A COPIES of 0
                // with a different set count throws, as does a non-numeric Sets, and either ends
                // the call with "1".
                if (printQueueEntity.COPIES != int.Parse(jobInfo.Sets))
                {
                    printQueueEntity.TOTAL_PAGES = printQueueEntity.TOTAL_PAGES * int.Parse(jobInfo.Sets) / printQueueEntity.COPIES;
                }

                // Device flags are mapped to the stored forms. Duplex "0" becomes S and any other
                // value D, while EcoPrint and Save become Y only for exactly "1". Uda03 keeps the
                // releasing device's IP, which SendFollowMeJob later uses as the target.
                printQueueEntity.COPIES = int.Parse(jobInfo.Sets);
                printQueueEntity.DUPLEX = jobInfo.Duplex == "0" ? "S" : "D";
                printQueueEntity.Uda01 = jobInfo.EcoPrint == "1" ? "Y" : "N";
                printQueueEntity.Uda02 = jobInfo.Save == "1" ? "Y" : "N";
                printQueueEntity.Uda03 = ipAddress;

                // The project option is read again for every job. Project data is stored only when
                // projects are enabled, a ProjectId was sent and the project exists; otherwise
                // both project fields are set to null.
                bool enableProject = OptionBLL.EnableProject();

                ProjectInfoEntity projectInfoEntity = null;
                if (enableProject)
                {
                    if (!string.IsNullOrEmpty(jobInfo.ProjectId))
                    {
                        projectInfoEntity = ProjectBLL.GetProjectByID(jobInfo.ProjectId);
                    }
                }
                if (projectInfoEntity != null)
                {
                    printQueueEntity.PROJECT_ID = projectInfoEntity.ProjectID;
                    printQueueEntity.PROJECT_NAME = projectInfoEntity.ProjectName;
                }
                else
                {
                    printQueueEntity.PROJECT_ID = null;
                    printQueueEntity.PROJECT_NAME = null;
                }

                // The job is released with the options just set. QUEUE_STATUS is changed only
                // after this call returns.
                PrintQueueBLL.ReleaseFollowMeJob(printQueueEntity);

                // When Save is exactly "1", the entity is marked with status F and passed to
                // InsertPrintQueue after the release.
                if (jobInfo.Save == "1")
                {
                    PrintQueueEntity saveFMEntity = printQueueEntity;
                    saveFMEntity.QUEUE_STATUS = "F";
                    PrintQueueBLL.InsertPrintQueue(saveFMEntity);
                }
            }
            return "0";
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("SendJobList Error.", ex);
            return "1";
        }
    }

    private static void SendFollowMeJob(string queueID)
    {
        // Releases one queued job to the device IP stored in its Uda03. A queue ID with no
        // matching entry leaves printQueue null, and reading Uda03 then throws.
        LogHelper.WriteInfoLog(string.Format("SendFollowMeJob QueueID={0}", queueID));
        var printQueue = PrintQueueBLL.GetPrintQueueByID(queueID);
        PrintQueueBLL.ReleaseFollowMeJob(queueID, printQueue.Uda03);
    }

    /// <summary>
    /// 下一个工作
    /// </summary>
    /// <returns></returns>
    public static void DoNext(string ipAddress)
    {
        LogHelper.WriteInfoLog("public void DoNext()");
        // Releases at most one job: the first follow-me job PrintQueueBLL picks for this device
        // IP. With none waiting it returns without doing anything.
        PrintQueueEntity entity = PrintQueueBLL.GetFollowMeFirstJob(ipAddress);

        if (entity == null)
        {
            return;
        }
        SendFollowMeJob(entity.QUEUE_ID);
    }

    /// <summary>
    ///连通检测
    /// </summary>
    /// <returns>成功时返回"0"；失败时返回"1"</returns>
    public static string ConnectTest()
    {
        // Always reports success; the only thing it proves is that the call reached the service.
        return "0";
    }

    /// <summary>
    /// 删除一组队列
    /// </summary>
    /// <param name="queueIds"></param>
    /// <returns>成功时返回"0"；失败时返回"1"</returns>
    public static string DeleteJob(string queueIds, string userId)
    {
        // queueIds travels as one unsplit string, together with userId, to
        // PrintQueueBLL.DeleteJob, and its code string is returned unchanged.
        LogHelper.WriteInfoLog(string.Format("DeleteJob,queueIds:{0},userId:{1}", queueIds, userId));
        return PrintQueueBLL.DeleteJob(queueIds, userId);
    }

    /// <summary>
    ///按照username打印
    /// </summary>
    /// <param name="userName"></param>
    /// <returns></returns>
    public static string PrintAllCardReleaseJobByUserName(string userName, string printerIp)
    {
        // The three PrintAllCardReleaseJob variants differ only in how the user is found: by name,
        // numeric ID or card. Each returns "1" when the user or printer is unknown or a lookup
        // throws, and "0" once PrintAllCardAndFollowMeJob has run.
        LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJob]userName:{0},printerIp:{1}", userName, printerIp));

        try
        {
            UsersEntity user = UsersBLL.GetUserByName(userName);

            if (user == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJob]user of userName:{0} does not exist in local DB!", userName));
                return "1";
            }

            PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(printerIp);
            if (printer == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJob]printer of printerIp:{0} does not exist in local DB!", printerIp));
                return "1";

            }

            // PrintAllCardAndFollowMeJob logs and swallows its own release errors, so "0" here
            // means both phases were attempted, not that jobs printed.
            PrintAllCardAndFollowMeJob(user, printer);
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("[ReleaseFollowMeJob] Error!", ex);
            return "1";
        }

        return "0";
    }

    /// <summary>
    ///按照userid打印
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="printerIp"></param>
    /// <returns></returns>
    public static string PrintAllCardReleaseJobByUserId(string userId, string printerIp)
    {
        LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJob]userId:{0},printerIp:{1}", userId, printerIp));

        try
        {
            // Convert.ToInt32 throws on a non-numeric userId, and the catch turns that into "1".
            UsersEntity user = UsersBLL.GetUserByID(Convert.ToInt32(userId));

            if (user == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJob]user of userId:{0} does not exist in local DB!", userId));
                return "1";
            }

            PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(printerIp);
            if (printer == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJob]printer of printerIp:{0} does not exist in local DB!", printerIp));
                return "1";
            }

            PrintAllCardAndFollowMeJob(user, printer);

        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("[ReleaseFollowMeJob] Error!", ex);
            return "1";
        }
        return "0";
    }

    /// <summary>
    /// 打印所有下card release和follow me的作业
    /// </summary>
    /// <param name="cardId"></param>
    /// <param name="printerIp"></param>
    /// <returns></returns>
    public static string PrintAllCardReleaseJobByCardId(string cardId, string printerIp)
    {
        LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJobByCardId]cardId:{0},printerIp:{1}", cardId, printerIp));

        try
        {
            // The card ID is used as given. Unlike LoginOnPU_USB, no CardBLL.GetCard conversion is
            // applied first.
            UsersEntity user = UsersBLL.GetUserByCardId(cardId);

            if (user == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJobByCardId]user of cardId:{0} does not exist in local DB!", cardId));
                return "1";
            }

            PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(printerIp);
            if (printer == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllCardReleaseJobByCardId]printer of printerIp:{0} does not exist in local DB!", printerIp));
                return "1";
            }

            PrintAllCardAndFollowMeJob(user, printer);

        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("[PrintAllCardReleaseJobByCardId] Error!", ex);
            return "1";
        }
        return "0";
    }

    /// <summary>
    /// 打印Card Release和FollowMe作业
    /// </summary>
    /// <param name="user"></param>
    /// <param name="printer"></param>
    /// <returns></returns>
    public static void PrintAllCardAndFollowMeJob(UsersEntity user, PrintersEntity printer)
    {
        //deal card release
        try
        {
            // In the card-release phase, the user's own jobs go first. Then each user returned by
            // GetUsersEntitiesWithAgentsByAgentUserId for this user's ID gets the same release on
            // the same printer. The phase has its own try, so an error stops the remaining agents
            // but still lets the follow-me phase run.
            PrintQueueBLL.ReleaseCardAuditJob(user, printer);

            var agents = UserAgentsBLL.GetUsersEntitiesWithAgentsByAgentUserId(user.UserID);

            LogHelper.WriteInfoLog(string.Format("DoJob ReleaseCardAuditJob for agents begin. user {0}, printer{1}", user.UserName,
                                                 printer.PrinterIP));

            foreach (var agent in agents)
            {
                LogHelper.WriteInfoLog(string.Format("DoJob ReleaseCardAuditJob for agents. user {0}, printer{1}", agent.UserName,
                                                 printer.PrinterIP));

                PrintQueueBLL.ReleaseCardAuditJob(agent, printer);
            }

            LogHelper.WriteInfoLog(string.Format("DoJob ReleaseCardAuditJob for agents end. user {0}, printer{1}", user.UserName,
                                                 printer.PrinterIP));
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("Card Release Execute Error!", ex);
        }


        //deal follow me
        if (string.IsNullOrEmpty(printer.PrinterIP) || printer.IsFollowMe != "Y")
        {
            // Printers without an IP, or whose IsFollowMe is anything other than exactly "Y", get
            // card release only. This check is case-sensitive, unlike the ToUpper check in
            // MFPIsCanLogin.
            return;
        }

        try
        {
            // The follow-me phase mirrors the card-release one: the user first, then the agent
            // list, fetched again rather than reused. Errors are logged and not rethrown.
            PrintQueueBLL.ReleaseCardFollowMeJob(user, printer);

            var agents = UserAgentsBLL.GetUsersEntitiesWithAgentsByAgentUserId(user.UserID);

            LogHelper.WriteInfoLog(string.Format("DoJob ReleaseCardFollowMeJob for agents begin. user {0}, printer{1}", user.UserName,
                                                 printer.PrinterIP));

            foreach (var agent in agents)
            {
                LogHelper.WriteInfoLog(string.Format("DoJob ReleaseCardFollowMeJob for agents. user {0}, printer{1}", agent.UserName,
                                                 printer.PrinterIP));

                PrintQueueBLL.ReleaseCardFollowMeJob(agent, printer);
            }

            LogHelper.WriteInfoLog(string.Format("DoJob ReleaseCardFollowMeJob for agents end. user {0}, printer{1}", user.UserName,
                                                 printer.PrinterIP));
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("Follow Me Execute Error!", ex);

        }
    }

    /// <summary>
    /// 打印所有follow me的作业
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="printerIp"></param>
    /// <returns></returns>
    public static string PrintAllFollowMeJob(string userId, string printerIp, string projectId)
    {
        LogHelper.WriteInfoLog(string.Format("[PrintAllFollowMeJob]userId:{0},printerIp:{1},projectId:{2}", userId, printerIp, projectId));

        try
        {
            // projectId is passed straight to ReleaseFollowMeJob. An unknown user or printer gives
            // "1" before anything is released.
            UsersEntity user = UsersBLL.GetUserByID(Convert.ToInt32(userId));

            if (user == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllFollowMeJob]user of userId:{0} does not exist in local DB!", userId));
                return "1";
            }

            PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(printerIp);
            if (printer == null)
            {
                LogHelper.WriteInfoLog(string.Format("[PrintAllFollowMeJob]printer of printerIp:{0} does not exist in local DB!", printerIp));
                return "1";
            }

            PrintQueueBLL.ReleaseFollowMeJob(user, printer, projectId);

        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("[PrintAllFollowMeJob] Error!", ex);
            return "1";
        }
        return "0";
    }

    /// <summary>
    /// 打印所有follow me的作业通过MfpLoginId
    /// </summary>
    /// <param name="mfploginid"></param>
    /// <param name="printerIp"></param>
    /// <returns></returns>
    public static string PrintAllFollowMeJobByMfpLoginId(string mfploginid, string printerIp,string projectId = null)
    {
        LogHelper.WriteInfoLog(string.Format("[PrintAllByMfpLoginId]mfploginId:{0},printerIp:{1},projectId:{2}", mfploginid, printerIp, projectId));

        try
        {
            // Resolves the MFP login ID to a user and delegates with the numeric UserID as text;
            // an unknown ID returns "1" without a log entry. PrintAllFollowMeJob catches its own
            // errors, so this catch only covers the lookup.
            UsersEntity user = UsersBLL.GetUserByMfpLoginId(mfploginid);

            if (user == null)
            {
                return "1";
            }

         
          return  PrintAllFollowMeJob(user.UserID.ToString(), printerIp,projectId);
        
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("[PrintAllFollowMeJobByMfpLoginId] Error!", ex);
            return "1";
        }
    }

    public static bool MFPIsCanLogin(string ipAddress)
    {
        // Card login is allowed only for a known printer whose IsCardLogin is Y in either case. A
        // null flag or an unknown IP counts as not allowed.
        var printer = PrintersBLL.GetPrinterByPrinterIP(ipAddress);
        if (printer == null)
        {
            return false;
        }

        return printer.IsCardLogin != null && printer.IsCardLogin.ToUpper() == "Y";
    }

    /// <summary>
    ///sharp设备登录pu， 用户验证方法 
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public static bool UserValidate(string userName, string password)
    {
        return UsersBLL.Validate(userName, password);
    }

    /// <summary>
    /// 获取单位用户或公共账户信息
    /// </summary>
    /// <returns></returns>
    public static AccountInfo GetAccountInfo(string userName, string printerIp)
    {
        return UsersBLL.GetAccountInfo(userName, printerIp);
    }

    /// <summary>
    ///通过mfploginId获取用户名
    /// </summary>
    /// <param name="mfpLoginId"></param>
    /// <returns></returns>
    public static string GetUserNameByMfpLoginId(string mfpLoginId)
    {

        // Returns an empty string, never null, when no user has this MFP login ID.
        // GetUserNameByCardId follows the same rule for card IDs.
        UsersEntity user = UsersBLL.GetUserByMfpLoginId(mfpLoginId);

        if (user != null)
        {
            return user.UserName;
        }
        return string.Empty;
    }

    public static string GetUserNameByCardId(string cardId)
    {
        UsersEntity user = UsersBLL.GetUserByCardId(cardId);

        if (user != null)
        {
            return user.UserName;
        }
        return string.Empty;
    }


    public static Dictionary<string, string> GetPrintersByPrinterType(string printerType)
    {
        var printers = new Dictionary<string, string>();

        try
        {
            // Builds an IP-to-name map of printers whose type matches printerType exactly.
            // Dictionary.Add throws on a repeated IP, and the catch then returns the entries added
            // so far, so a duplicate shortens the map instead of failing the call.
            PrintersBLL.GetPrinters().Where(p => p.PrinterType == printerType).ToList().ForEach(q =>
                {
                    printers.Add(q.PrinterIP, q.PrinterName);
                });
        }
        catch (Exception)
        {
            return printers;
        }

        return printers;
    }

    /// <summary>
    /// 获取IP地址为printerIp的刷卡登录的设备当前登录的用户
    /// </summary>
    /// <param name="printerIp">printerIp</param>
    /// <returns>当前登录的用户名称</returns>
    public static string GetCurrentSwipeCardUserName(string printerIp)
    {
        return UsersBLL.GetCurrentSwipeCardUserName(printerIp);
    }

    /// <summary>
    /// 获取公共账户账户信息集合
    /// </summary>
    /// <returns></returns>
    public static List<AccountInfo> GetAllAccount()
    {
        return UsersBLL.GetAllAccount();
    }

    /// <summary>
    /// 获取公共账户账户信息集合
    /// </summary>
    /// <returns></returns>
    public static List<AccountInfo> GetAccountByIndex(int index)
    {
        return UsersBLL.GetAccountByIndex(index);
    }

    /// <summary>
    /// 获取公共账户账户信息集合数量
    /// </summary>
    /// <returns></returns>
    public static int GetAllAccountNumber()
    {
        // A null list from GetAllAccount counts as zero accounts. The empty list created first is
        // overwritten by the call's result.
        List<AccountInfo> accList = new List<AccountInfo>();
        accList = UsersBLL.GetAllAccount();
        if (accList != null)
        {
            return accList.Count;
        }

        return 0;
    }

    /// <summary>
    /// 通过用户名和打印机IP获取待打印队列集合
    /// </summary>
    /// <param name="userName">用户名</param>
    /// <param name="printerIp">打印机IP</param>
    /// <returns>待打印队列集合</returns>
    public static List<PausedPrintJob> GetPausedPrintJobs(string userName, string printerIp)
    {
        // An unknown printer yields an empty list. Otherwise the user's card-release jobs are
        // narrowed to this printer's ID and sorted oldest first by SUBMIT_TIME. The other
        // Get*PrintJobs methods keep the order PrintQueueBLL returns.
        var printer = PrintersBLL.GetPrinterByPrinterIP(printerIp);
        if (printer == null)
            return new List<PausedPrintJob>();
        var printQueues =
                  PrintQueueBLL.GetCardReleaseQueue(userName).Where(q => q.PRINTERID == printer.PrinterID).OrderBy(
                      p => p.SUBMIT_TIME);

        return GetPausedPrintJobsByQueues(printQueues);
    }

    /// <summary>
    /// 通过用户名获取待打印队列集合
    /// </summary>
    /// <param name="userName">用户名</param>
    /// <returns>待打印队列集合</returns>
    public static List<PausedPrintJob> GetPausedPrintJobsByUserName(string userName)
    {
        // Unlike GetPausedPrintJobs, no printer filter or sorting is applied.
        var printQueues = PrintQueueBLL.GetCardReleaseQueue(userName);

        return GetPausedPrintJobsByQueues(printQueues);
    }
    /// <summary>
    /// 获取所有待打印队列集合
    /// </summary>
    /// <returns>待打印队列集合</returns>
    public static List<PausedPrintJob> GetPausedPrintJobsAll()
    {
        // Converts every card-release job, with no user or printer filter.
        var printQueues = PrintQueueBLL.GetCardReleaseQueue();

        return GetPausedPrintJobsByQueues(printQueues);
    }

    /// <summary>
    ///  通过用户名获取Follow me 集合
    /// </summary>
    /// <param name="userName"></param>
    /// <returns></returns>
    public static List<PausedPrintJob> GetFollowMePrintJobs(string userName)
    {
        var printQueues = PrintQueueBLL.GetFollowMeQueue(userName);

        return GetPausedPrintJobsByQueues(printQueues);
    }

    /// <summary>
    /// 通过用户名获取Follow me 和 Card release集合
    /// </summary>
    /// <param name="userName">用户名</param>
    /// <returns>待打印队列集合</returns>
    public static List<PausedPrintJob> GetFollowMeAndCardReleasePrintJobs(string userName)
    {
        // Gets follow-me and card-release jobs together through one PrintQueueBLL call.
        var printQueues = PrintQueueBLL.GetFollowMeAndCardReleasePrintJobs(userName);

        return GetPausedPrintJobsByQueues(printQueues);
    }

    /// <summary>
    /// 通过用户名和打印机ID集合获取Follow me 和 Card release集合:多台连级
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="printerIds"></param>
    /// <returns></returns>
    public static List<PausedPrintJob> GetFollowMeAndCardReleaseVPrintJobs(string userName, List<int> printerIds)
    {
        List<PrintQueueEntity> selectedQueues = new List<PrintQueueEntity>();
        // Jobs are gathered printer by printer, so the result follows the order of IDs in
        // printerIds. Distinct drops the repeats that appear when printerIds lists an ID twice. An
        // empty printerIds yields an empty list.
        var printQueues = PrintQueueBLL.GetFollowMeAndCardReleasePrintJobs(userName);

        foreach (int printerId in printerIds)
        {
            var printerQueues = printQueues.Where(p => p.PRINTERID == printerId).ToList();
            if (printerQueues != null && printerQueues.Count > 0)
            {
                selectedQueues.AddRange(printerQueues);
            }
        }

        return GetPausedPrintJobsByQueues(selectedQueues.Distinct());
    }

    /// <summary>
    /// 通过打印机所在组集合筛选相同组内打印机集合
    /// </summary>
    /// <param name="groupIds"></param>
    /// <returns></returns>
    public static List<int> GetPrinterIDsByGroupIds(List<string> groupIds)
    {
        List<int> printerIds = new List<int>();
        List<PrintersEntity> printers = new List<PrintersEntity>();

        foreach (string groupId in groupIds)
        {
            // Group IDs arrive as strings and int.Parse throws on non-numeric input. A printer in
            // several of the groups is returned once because of Distinct. No groups, or groups
            // with no printers, give an empty list.
            var groupPrinters = PrintersBLL.GetPrintersByGroupID(int.Parse(groupId));
            if (groupPrinters != null && groupPrinters.Count > 0)
            {
                printers.AddRange(groupPrinters);
            }
        }

        if (printers == null || printers.Count == 0)
        {
            return printerIds;
        }

        printerIds = printers.Select(p => p.PrinterID).Distinct().ToList();

        return printerIds;
    }

    /// <summary>
    /// 通过工作ID打印
    /// </summary>
    /// <param name="jobIds">工作ID列表</param>
    /// <returns></returns>
    public static void ReleaseFollowMeJobs(List<string> jobIds, string printerIp)
    {
        try
        {
            // The arguments are packed in a fixed order, with the ID list at index 0 and the IP at
            // index 1, and ReleaseFmjobsByPara reads them back by position. The call returns
            // before any job is released, and failures show up only in the worker's log.
            var args = new List<object>();
            args.Add(jobIds);
            args.Add(printerIp);

            System.Threading.Thread thread = new Thread(new ParameterizedThreadStart(ReleaseFmjobsByPara));
            thread.Start(args);
        }
        catch (Exception)
        {
        }
    }


    private static void ReleaseFmjobsByPara(object state)
    {
        try
        {
            // Unpacks the arguments by position. A null printerIp makes ToString throw, which is
            // logged like any release error.
            List<object> args = state as List<object>;
            List<string> jobIds = args[0] as List<string>;
            string printerIp = args[1].ToString();

            PrintQueueBLL.ReleaseFollowMeJob(jobIds, printerIp);
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("[ReleaseFmjobsByPara] Error!", ex);
        }
    }

    /// <summary>
    /// 获取需要审批的工作
    /// </summary>
    /// <param name="userName"></param>
    /// <returns></returns>
    public static List<PausedPrintJob> GetAuditJobByAuditUser(string userName)
    {
        bool isAuditUser;
        // Queues are shown only to approvers: when isAuditUser is false an empty list is returned,
        // whatever GetAuditPrintQueue found.
        var printQueues = PrintQueueBLL.GetAuditPrintQueue(userName, out isAuditUser);

        if (isAuditUser)
        {
            return GetPausedPrintJobsByQueues(printQueues);
        }
        else
        {
            return new List<PausedPrintJob>();
        }
    }

    /// <summary>
    /// 获取待打印队列集合
    /// </summary>
    /// <param name="printQueues"></param>
    /// <returns></returns>
    private static List<PausedPrintJob> GetPausedPrintJobsByQueues(IEnumerable<PrintQueueEntity> printQueues)
    {
        // Maps queue entries field by field to PausedPrintJob. ToList runs any deferred query at
        // this point, such as the filter and sort built in GetPausedPrintJobs.
        return printQueues.Select(q => new PausedPrintJob()
        {
            JobID = q.QUEUE_ID,
            UserName = q.USER_NAME,
            Color = q.COLOR,
            Copies = q.COPIES,
            DocumentName = q.DOCUMENT_TITLE,
            Duplex = q.DUPLEX,
            SubmitTime = q.SUBMIT_TIME,
            TotalPages = q.TOTAL_PAGES,
            PaperSize = q.PAPER_SIZE,
            ComputerIp = q.IP
        }).ToList();
    }

    /// <summary>
    /// 通过工作ID打印
    /// </summary>
    /// <param name="jobId">工作ID</param>
    /// <param name="auditUser">审批用户</param>
    public static void ReleaseAuditJob(string jobId, string auditUser)
    {
        // Approves a single job by wrapping its ID in a list. auditUser fills both user positions
        // of AuditJobs, and the remaining arguments are fixed.
        PrintQueueBLL.AuditJobs(new List<string>() { jobId },
            auditUser,
              auditUser,
            string.Empty, string.Empty, "P", false);
    }

    /// <summary>
    /// 通过工作ID打印
    /// </summary>
    /// <param name="jobId">工作ID</param>
    public static void ReleasePrintJob(string jobId)
    {
        // Wraps one ID in a list for the list form of ReleaseCardAuditJob.
        PrintQueueBLL.ReleaseCardAuditJob(new List<string>() { jobId });
    }

    /// <summary>
    /// 通过工作ID打印
    /// </summary>
    /// <param name="jobId">工作ID</param>
    /// <param name="printerIp">打印出机IP</param>
    public static void ReleaseFollowMeJob(string jobId, string printerIp)
    {
        // Passes one job ID and the target device IP straight through.
        PrintQueueBLL.ReleaseFollowMeJob(jobId, printerIp);
    }

    /// <summary>
    /// 通过队列ID删除相应队列
    /// </summary>
    /// <param name="jobId">队列ID</param>
    public static void DeletePrintJob(string jobId)
    {
        // Removal goes through DenyPrintQueues with a fixed reason text rather than DeleteJob, so
        // no user ID is passed.
        PrintQueueBLL.DenyPrintQueues(new List<string>() { jobId }, "Plug-in Deny Job");
    }

    #region  openldap
    /// <summary>
    /// 获取openldap服务器ip-地址名
    /// </summary>
    /// <returns>openldap服务器ip地址</returns>
    public static string GetOpenLdapAddress()
    {
        return OptionBLL.GetOpenLdapAddress();
    }

    /// <summary>
    /// 保存openldap服务器ip地址名
    /// </summary>
    /// <param name="address">openldap服务器ip地址</param>
    public static void SaveOpenLdapAddress(string address, bool changeCard)
    {
        // The card-change switch is passed along with the address. SaveOpenLdapChangeCard passes
        // only the switch.
        OptionBLL.SaveOpenLdapAddress(address, changeCard);
    }
    #endregion

    /// <summary>
    /// 发送PlugInOption作业结果
    /// </summary>
    /// <param name="jobDetailPlugIn"></param>
    public static void SendJobResult(JobDetailPlugIn jobDetailPlugIn)
    {
        try
        {
            // Errors are logged and rethrown, so the caller learns of a failed save.
            // SendCopyScanJobResult makes the same call without the logging.
            PrintLogsBLL.SavePrintLog(jobDetailPlugIn, "&");
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("SharpWebUtility.SendJobResult", ex);
            throw ex;
        }
    }

    /// <summary>
    /// 获取总价
    /// </summary>
    /// <param name="printerIP"></param>
    /// <param name="printInfo"></param>
    /// <param name="monoCost"></param>
    /// <param name="colorCost"></param>
    /// <param name="paperCost"></param>
    /// <param name="jobType"></param>
    /// <returns></returns>
    public static decimal GetTotalMonoColorPaperCost(string printerIP, PrintInfo printInfo, ref decimal monoCost, ref decimal colorCost, ref decimal paperCost, string jobType = "P")
    {
        // monoCost, colorCost and paperCost are passed by ref to CostBLL, so any values it assigns
        // reach the caller; the total is the return value. jobType defaults to P.
        return CostBLL.GetTotalMonoColorPaperCost(printerIP, printInfo, ref monoCost, ref colorCost, ref paperCost, jobType);
    }

    /// <summary>
    /// 获取Scan作业总价
    /// </summary>
    /// <param name="printerIP"></param>
    /// <param name="paperSize"></param>
    /// <param name="copies"></param>
    /// <param name="duplex"></param>
    /// <param name="colorPages"></param>
    /// <param name="monoPages"></param>
    /// <param name="monoCost"></param>
    /// <param name="colorCost"></param>
    /// <param name="paperCost"></param>
    /// <param name="jobType"></param>
    /// <returns></returns>
    public static decimal GetTotalScanMonoColorPaperCost(string printerIP, string paperSize, int copies, string duplex, int colorPages, int monoPages, ref decimal monoCost, ref decimal colorCost, ref decimal paperCost, string jobType = "S")
    {
        // Scan pricing takes paper size, copies, duplex and page counts directly instead of a
        // PrintInfo. The breakdown comes back through the same ref parameters, and jobType
        // defaults to S.
        return CostBLL.GetTotalScanMonoColorPaperCost(printerIP, paperSize, copies, duplex, colorPages, monoPages, ref monoCost, ref colorCost, ref paperCost, jobType);

    }

    /// <summary>
    /// 发送PlugInOption作业日志
    /// </summary>
    /// <param name="jobDetailPlugIn"></param>
    /// <param name="totalCost"></param>
    /// <param name="monoCost"></param>
    /// <param name="colorCost"></param>
    /// <param name="paperCost"></param>
    public static void SendJobResultWithCost(JobDetailPlugIn jobDetailPlugIn, decimal totalCost, decimal monoCost, decimal colorCost, decimal paperCost)
    {
        try
        {
            // Saving runs on a new thread and this method returns at once. The five values must
            // stay in this order because TaskRunByPara reads them by index 0 to 4.
            var args = new List<object>();
            args.Add(jobDetailPlugIn);
            args.Add(totalCost);
            args.Add(monoCost);
            args.Add(colorCost);
            args.Add(paperCost);

            System.Threading.Thread thread = new Thread(new ParameterizedThreadStart(TaskRunByPara));
            thread.Start(args);
        }
        catch (Exception)
        {
        }
    }

    private static void TaskRunByPara(object state)
    {
        try
        {
            List<object> args = state as List<object>;
            JobDetailPlugIn jobDetailPlugIn = args[0] as JobDetailPlugIn;
            // Each boxed decimal is turned into text and parsed back with Convert.ToDecimal. Both
            // steps use the current culture, so 1.50m becomes "1.50" and then 1.50 again.
            decimal totalCost = Convert.ToDecimal(args[1].ToString());
            decimal monoCost = Convert.ToDecimal(args[2].ToString());
            decimal colorCost = Convert.ToDecimal(args[3].ToString());
            decimal paperCost = Convert.ToDecimal(args[4].ToString());

            PrintLogsBLL.SavePrintLog(jobDetailPlugIn, totalCost, monoCost, colorCost, paperCost);
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("[TaskRunByPara] Error!", ex);
        }
    }

    /// <summary>
    /// 发送再复拷贝扫描成JOB的日志
    /// </summary>
    /// <param name="jobDetailPlugIn"></param>
    public static void SendCopyScanJobResult(JobDetailPlugIn jobDetailPlugIn)
    {
        // Has no try/catch, so save errors reach the caller directly.
        PrintLogsBLL.SavePrintLog(jobDetailPlugIn, "&");
    }

    /// <summary>
    /// 判断纸张是否为大幅面
    /// </summary>
    /// <param name="paperSize"></param>
    /// <returns></returns>
    public static bool IsLargePaper(string paperSize)
    {
        return OptionBLL.IsLargePaper(paperSize);
    }


    /// <summary>
    /// 获取用户role base
    /// </summary>
    /// <param name="userid"></param>
    /// <returns></returns>
    public static string GetRoleBaseByUserid(string userid)
    {
        // Maps copy rights to a role code. ColorCopy and MonoCopy both Y give CC, and ColorCopy N
        // with MonoCopy Y gives CN. Every other combination, including color without mono or
        // lower-case values, gives NN. userid must parse as an int.
        var configFunctionObj = ConfigsBLL.GetConfigFunctionByUserID(int.Parse(userid));
        string role = "";
        if (configFunctionObj.ColorCopy == "Y" && configFunctionObj.MonoCopy == "Y")
        {
            role = "CC";
        }
        else if (configFunctionObj.ColorCopy == "N" && configFunctionObj.MonoCopy == "Y")
        {
            role = "CN";
        }
        else
        {
            role = "NN";
        }
        return role;
    }

    /// <summary>
    /// 获取用户role base 根据用户名
    /// </summary>
    /// <param name="userName"></param>
    /// <returns></returns>
    public static string GetRoleBaseByUserName(string userName)
    {
        var user = UsersBLL.GetUserByName(userName);
        // An unknown user name gets NN, the same code as a user with no copy rights.
        if (user == null)
            return "NN";
        return GetRoleBaseByUserid(user.UserID.ToString());
    }

    /// <summary>
    /// 保存切换卡号开关
    /// </summary>
    /// <param name="changeCard"></param>
    /// <returns></returns>
    public static void SaveOpenLdapChangeCard(bool changeCard)
    {
        OptionBLL.SaveChangeCardID(changeCard);
    }

    /// <summary>
    /// 获取切换卡号开关
    /// </summary>
    /// <returns></returns>
    public static bool NeedChangeCardID()
    {
        return OptionBLL.NeedChangeCardID();
    }

    /// <summary>
    /// 获取是否根据MFP号作为打印机登录号
    /// </summary>
    /// <returns></returns>
    public static bool UserNameBaseOnMFP()
    {
        return OptionBLL.UserNameBaseOnMFP();
    }

    /// <summary>
    /// 保存MFP号作为打印机登录号开关
    /// </summary>
    /// <param name="userNameBaseOnMFP"></param>
    /// <returns></returns>
    public static void SaveUserNameBaseOnMFP(bool userNameBaseOnMFP)
    {
        OptionBLL.SaveUserNameBaseOnMFP(userNameBaseOnMFP);
    }

    /// <summary>
    /// 通过打印机IP获取打印机名称
    /// </summary>
    /// <param name="printerIP"></param>
    /// <returns></returns>
    public static string GetPrinterNameByPrinterIP(string printerIP)
    {
        // An unknown IP yields an empty string rather than null. The two lookups below follow the
        // same rule.
        PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(printerIP);
        if (printer != null)
        {
            return printer.PrinterName;
        }
        return "";
    }

    /// <summary>
    /// 通过打印机名称获取打印机IP
    /// </summary>
    /// <param name="printerName"></param>
    /// <returns></returns>
    public static string GetPrinterIPByPrinterName(string printerName)
    {
        PrintersEntity printer = PrintersBLL.GetPrinterByPrinterName(printerName);
        if (printer != null)
        {
            return printer.PrinterIP;
        }
        return "";
    }

    /// <summary>
    /// 通过打印机IP地址获取打印机的组ID
    /// </summary>
    /// <param name="printerIP"></param>
    /// <returns></returns>
    public static string GetPrinterGroupidByPrinterIP(string printerIP)
    {
        PrintersEntity printer = PrintersBLL.GetPrinterByPrinterIP(printerIP);
        if (printer != null)
        {
            return printer.PrinterGroupID;
        }
        return "";
    }

    /// <summary>
    /// 通过所在组List获取同属一台连级集合的打印机ID集合
    /// </summary>
    /// <param name="groupIds"></param>
    /// <param name="printerIP"></param>
    /// <returns></returns>
    public static List<int> GetVirtualPrinterIDsByGroupIds(List<string> groupIds, string printerIP)
    {
        List<int> printerIds = new List<int>();
        // Keeps only virtual printers in the given groups that share the ServerID of the printer
        // at printerIP. An unknown printerIP, or no match, gives an empty list.
        var printer = PrintersBLL.GetPrinterByPrinterIP(printerIP);
        if (printer == null)
        {
            return printerIds;
        }

        var virtualPrinters = PrintersBLL.GetVirtualPrintersByGroupIds(groupIds).Where(p => p.ServerID == printer.ServerID).ToList();
        if (virtualPrinters == null || virtualPrinters.Count == 0)
        {
            return printerIds;
        }

        printerIds = virtualPrinters.Select(p => p.PrinterID).ToList();

        return printerIds;

    }

    /// <summary>
    /// 获取MFP打印机名和IP
    /// </summary>
    /// <returns></returns>
    public static Hashtable GetMFPPrinterNameAndIp()
    {
        return PrintersBLL.GetMFPPrinterNameAndIp();
    }



    /// <summary>
    /// 获取用户role base
    /// </summary>
    /// <param name="userName"></param>
    /// <returns></returns>
    public static string GetUserRoleBase(string userName)
    {
        return UsersBLL.GetUserRoleBase(userName);
    }


    /// <summary>
    /// 通过UID获取余额信息
    /// </summary>
    /// <param name="userID"></param>
    /// <param name="isUnLimited"></param>
    /// <returns></returns>
    public static decimal GetBalance(int userID, out bool isUnLimited)
    {
        return UsersBLL.GetBalance(userID, out isUnLimited);
    }

    /// <summary>
    /// 通过用户名生成MFP登录号
    /// </summary>
    /// <param name="username"></param>
    /// <returns></returns>
    public static string GetUserMfpLoginIdByName(string username)
    {
        string mfploginid = "";
        string mfppwd = "";

        // Only the login ID is returned; the password produced alongside it is discarded.
        UsersBLL.Sharp.MaintainUserMfpidByUserName(username, out mfploginid, out mfppwd);

        return mfploginid;
    }
}
