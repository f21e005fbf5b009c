using System;
using System.IO;
using log4net;
using log4net.Config;

/// <summary>
/// 记录日志
/// </summary>
public class LogHelper
{
    /// <summary>
    /// 日志变量
    /// </summary>
    public static readonly ILog InfoLogger = LogManager.GetLogger("logInfo");

    /// <summary>
    /// 默认构造函数
    /// </summary>
    public LogHelper()
    {
        // Loads log4net settings from the application config each time an instance is made.
        XmlConfigurator.Configure();
    }

    /// <summary>
    /// 设置config
    /// </summary>
    public static void SetConfig()
    {
        XmlConfigurator.Configure();
    }

    /// <summary>
    /// 设置config
    /// </summary>
    public static void SetConfig(FileInfo configFile)
    {
        XmlConfigurator.Configure(configFile);
    }

    /// <summary>
    /// 写入Info log
    /// </summary>
    /// <param name="info">需要写入log的信息</param>
    public static void WriteInfoLog(string info)
    {
        // The level check skips the call when Info is off; the other writers follow the same
        // pattern for their own level.
        if (InfoLogger.IsInfoEnabled)
        {
            InfoLogger.Info(info);
        }
    }

    /// <summary>
    /// 写入Eroor log
    /// </summary>
    /// <param name="info">需要写入log的信息</param>
    /// <param name="ex">异常信息</param>
    public static void WriteErrorLog(string info, Exception ex)
    {
        // Error is the only writer that takes the exception, so its stack trace goes to the log
        // with the message.
        if (InfoLogger.IsErrorEnabled)
        {
            InfoLogger.Error(info, ex);
        }
    }

    /// <summary>
    /// 写入Warn log
    /// </summary>
    /// <param name="info">需要写入log的信息</param>
    public static void WriteWarnLog(string info)
    {
        if (InfoLogger.IsWarnEnabled)
        {
            InfoLogger.Warn(info);
        }
    }

    /// <summary>
    /// 写入Debug log
    /// </summary>
    /// <param name="info">需要写入log的信息</param>
    public static void WriteDebugLog(string info)
    {
        if (InfoLogger.IsDebugEnabled)
        {
            InfoLogger.Debug(info);
        }
    }

    /// <summary>
    /// 写入fatal log
    /// </summary>
    /// <param name="info">需要写入log的信息</param>
    public static void WriteFatalLog(string info)
    {
        if (InfoLogger.IsFatalEnabled)
        {
            InfoLogger.Fatal(info);
        }
    } 
}
