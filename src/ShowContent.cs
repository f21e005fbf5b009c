/*
 * Fetches print and copy job content from a print server into folders under the install path and,
 * for print jobs, hands the file to FileConvert for conversion and a page count. The first
 * GetPrintContentImage downloads through TransferFiles, which picks an XPS transfer when the name
 * contains '@' and a PCL/PS transfer otherwise, and skips the download when the file is already on
 * disk. For '@' jobs with a keyword, the file is renamed or copied to .xps and passed to XPSHelper
 * before conversion. GetPrintContentImageForCopy fetches one PNG page under the device serial, and
 * the job-log overload saves an XPS transfer into a date, user and job folder tree. Failures come
 * back as false, zero pages or an empty string.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Web;
using System.Web.Security; 

using PrintControl.BO;
using PrintControl.Common;
using PrintControl.Business;
using PrintControl.Entity;

public class ShowContent
{
    /// <summary>
    /// 获取打印作业内容图片
    /// </summary>
    /// <param name="serverName"></param>
    /// <param name="fileName"></param>
    /// <param name="strColor"></param>
    /// <returns></returns>
    public static bool GetPrintContentImage(string serverName, string httpPort, string fileName, string strColor,int dpi, out int pages, ref string newImgFileName,string keyword = "")
    {
        string spoolDir;            //工作目录
        string filePath;            //静态两位路径
        string newPath;
        string xpsPath;             //xps Path
        string newImgPath;          //新图片路径
        string path;                //当前图片的url

        try
        {
            // Example: for fileName "ab1234.spl" the file sits in subfolder "ab" of the spool
            // folder, and its XPS copy is "ab1234.xps" beside it; a name shorter than two
            // characters or without a dot throws here, and the outer catch returns false with zero
            // pages.
            spoolDir = Utility.GetInstallPath() + @"/Avalon/Export/PrintImage/";
            filePath = spoolDir + fileName.Substring(0, 2) + @"/";
            newPath = filePath + fileName;
            xpsPath = filePath + fileName.Substring(0, fileName.LastIndexOf('.')) + ".xps";
            newImgPath = filePath + newImgFileName;

            path = newPath;

            // The download always asks for colour "C"; strColor is applied only later, by the
            // conversion.
            if (TransferFiles(serverName, httpPort, fileName, dpi,"C"))
            {
                // Names with '@' are the ones TransferFiles fetched through the XPS transfer, so
                // only they get the keyword step.
                if (fileName.Contains("@") && !string.IsNullOrEmpty(keyword))
                {
                    try
                    {
                        // An existing .xps is reused as it is; otherwise the spooled file is
                        // moved, and if the move fails with an IOException it is copied instead.
                        if (!File.Exists(xpsPath))
                        {
                            FileInfo spooledFile = new FileInfo(newPath);
                            spooledFile.MoveTo(System.IO.Path.Combine(xpsPath));
                        }
                    }
                    catch (IOException)
                    {
                        try
                        {
                            if (!File.Exists(xpsPath))
                            {
                                FileInfo spooledFile = new FileInfo(newPath);
                                spooledFile.CopyTo(System.IO.Path.Combine(xpsPath));
                            }
                        }
                        catch (IOException)
                        {
                            pages = 0;
                            return false;
                        }
                        catch (System.Exception)
                        {
                            pages = 0;
                            return false;
                        }
                    }
                    catch (System.Exception)
                    {
                        pages = 0;
                        return false;
                    }
                    XPSHelper xpsHelper;
                    try
                    {
                        xpsHelper = new XPSHelper();
                        // If AddBackGroundStart returns false, the unmarked file at xpsPath is
                        // rendered and newImgFileName keeps the value the caller passed in.
                        if (xpsHelper.AddBackGroundStart(xpsPath, newImgPath, keyword))
                        {
                            fileName = newImgFileName;
                            path = newImgPath;
                        }
                        else
                        {
                            path = xpsPath;
                        }
                    }
                    catch (Exception)
                    {
                        pages = 0;
                        return false;
                    }

                }
                else
                {
                    // Without the keyword step, the caller gets back the downloaded file's own
                    // name as the image file name.
                    newImgFileName = fileName;
                }

                // path is the downloaded file, the marked output or the unmarked .xps, depending
                // on the branch taken above.
                return SaveFileToJPG(path, strColor, out pages);
            }

            pages = 0;
            return false;
        }
        catch
        {
            pages = 0;
            return false;
        }
    }

    /// <summary>
    /// 获取复印作业内容图片
    /// </summary>
    /// <param name="serverName"></param>
    /// <param name="httpPort"></param>
    /// <param name="fileNameParam"></param>
    /// <param name="MFPSN"></param>
    /// <param name="currentPages"></param>
    /// <returns></returns>
    public static bool GetPrintContentImageForCopy(string serverName, string httpPort, string fileNameParam, string MFPSN, int currentPages) {
        try
        {
            // A failed transfer comes back as false, and any exception, including one from a name
            // without '-', is turned into false.
            if (TransferFiles(serverName, httpPort, fileNameParam, MFPSN, currentPages))
            {
                return true;
            }
            else
                return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 作业日志查询专用
    /// </summary>
    /// <param name="printlog"></param>
    /// <param name="basePath"></param>
    /// <param name="isSameFolder"></param>
    /// <param name="fileTypeFolder"></param>
    /// <param name="dpi"></param>
    /// <param name="color"></param>
    /// <returns></returns>
    public static string GetPrintContentImage(PrintLogsEntity printlog, string basePath, bool isSameFolder, string fileTypeFolder, int dpi, string color)
    {
        try { 
        string jobId;   
        string fileName;
        DateTime submitTime;
        string userName;
        string printerServer;
        fileName = printlog.ImgFileName;
        // The first 32 characters of the stored image name serve as the job id, so shorter names
        // are rejected.
        if (fileName.Length < 32) {
            return string.Empty;
        }
        jobId = fileName.Substring(0, 32);
        submitTime = printlog.SubmitTime;
        userName = printlog.User;
        printerServer = printlog.PrinterServer;
        string newPath;
        // With isSameFolder every job shares basePath\fileTypeFolder; otherwise each job gets its
        // own folder named by submit date, user name, and submit time joined to the job id.
        if (isSameFolder)
            newPath = System.IO.Path.Combine(basePath, fileTypeFolder);
        else
            newPath = System.IO.Path.Combine(basePath, fileTypeFolder + @"\" + submitTime.ToString("yyyyMMdd") + @"\" + userName + @"\" + submitTime.ToString("HHmmss_") + jobId);
        if (!Directory.Exists(newPath))
        {
            Directory.CreateDirectory(newPath);
        }
        // The saved file name is prefixed with the submit time to the second and the user name.
        string filePath = System.IO.Path.Combine(newPath, submitTime.ToString("yyyyMMddHHmmss_") + userName + "_" + fileName);

        // A failed transfer returns an empty path, as a failure does. The port is fixed at 8100 here.
        if (!TransferFiles(printerServer, "8100",filePath, fileName.Substring(0, fileName.IndexOf('.')),dpi, color))
            return string.Empty;

        return filePath;
        }
        catch (Exception) {
            return string.Empty;
        }
    }


    /// <summary>
    /// 传送文件
    /// </summary>
    /// <param name="serverName">服务器ip</param>
    /// <param name="fileName">文件名</param>
    /// <returns>是否传送成功</returns>
    private static bool TransferFiles(string serverName, string httpPort, string fileName, int dpi, string color = "C")
    {
        bool transferred = true;
        
        try
        {
            //文件服务器上的文件
            string spoolDir = Utility.GetInstallPath() + "/Avalon/Export/PrintImage/";
            
            // Files are grouped by the first two characters of their name, which is the same
            // folder GetPrintContentImage reads from.
            string filePath = spoolDir + fileName.Substring(0, 2);

            if (!Directory.Exists(filePath))
                Directory.CreateDirectory(filePath);

            string newPath = filePath + @"\" + fileName;

            // A file that already exists is treated as cached and is not fetched again, and transferred
            // stays true.
            if (!File.Exists(newPath))
            {
                ATransfer transfer;
                // An '@' in the name selects the XPS transfer; any other name goes through the
                // PCL/PS transfer.
                if (fileName.Contains("@")) {
                    transfer = new TransferXPS();
                }
                else
                {
                    transfer = new TransferPCLPS();
                }
                // The part of the name before the first dot goes to the transfer, with newPath as
                // the target file.
                transferred = transfer.TransferFile(fileName.Substring(0, fileName.IndexOf(".")), serverName, httpPort, newPath, "Content", dpi, color);
            }
        }
        catch (Exception ex)
        {
            // Exceptions are rethrown, so the public callers' own catch blocks turn them into a
            // failed result.
            throw ex;
        }

        return transferred;
    }

    private static bool TransferFiles(string serverName, string httpPort, string fileNameParm, string mfpSN, int pages)
    {
        bool transferred = true;

            //打印服务器上的文件
            string spoolDir = Utility.GetInstallPath() + @"\Avalon\Export\PrintImage\";
            // Example: for fileNameParm "job7-3", serial "SN1" and pages 2, the folder is
            // spoolDir\SN1\job7 and the file is job7-3-2.png. This line sits outside the try, so a
            // name without '-' throws straight to the caller.
            string filePath = string.Format(@"{0}\{1}\{2}", spoolDir, mfpSN, fileNameParm.Substring(0, fileNameParm.IndexOf("-")));
            string newPath;

            try
            {
                if (!Directory.Exists(filePath))
                    Directory.CreateDirectory(filePath);

                newPath = string.Format(@"{0}\{1}-{2}.png", filePath, fileNameParm, pages.ToString());

                // Each page is kept as its own PNG, and a page already on disk is not fetched
                // again.
                if (!File.Exists(newPath))
                {
                    ATransfer transfer = new TransferPCLPS();
                    transferred = transfer.TransferFile(mfpSN, serverName, httpPort, newPath, "ToshibaContent", pages, fileNameParm);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return transferred;

    }

    /// <summary>
    /// Unlike the first overload, this one has no cache check: it writes to splPath on every call
    /// and always uses the XPS transfer.
    /// </summary>
    private static bool TransferFiles(string serverName, string httpPort, string splPath, string jobID, int dpi, string color = "C")
    {
        bool transferred = true;

        try
        {
            ATransfer transfer = new TransferXPS();

            transferred = transfer.TransferFile(jobID, serverName, httpPort, splPath, "Content", dpi, color);
        }
        catch (Exception ex)
        {
            throw ex;
        }

        return transferred;
    }

    private static bool SaveFileToJPG(string path, string strColor, out int pages)
    {
        try {
            FileConvert fileConvert = new FileConvert();

            fileConvert.FileFullPath = path;
            fileConvert.strColor = strColor;
            // The conversion runs on its own thread set to single-threaded apartment, while this
            // thread polls FinishConvert every 100 ms.
            System.Threading.Thread convertThread = new System.Threading.Thread(fileConvert.SaveFileToJpg);
            convertThread.SetApartmentState(System.Threading.ApartmentState.STA);
            convertThread.Start();

            // There is no time limit: the call returns only once FinishConvert becomes true, and
            // an exception thrown on the conversion thread is not caught by this method's catch.
            while (!fileConvert.FinishConvert)
            {
                System.Threading.Thread.Sleep(100);
            }

            pages = fileConvert.Pages;
        }
        catch (Exception) {
            pages = 0;
            return false;
        }
        return true;
    }

    private static void AddBackGroundRect(string originalPath, string newPath) {
        
    }
}
