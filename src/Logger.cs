/*
 * Filters, formats and writes game log messages to the Unity console. Each static level method
 * hands its arguments to one shared instance, which drops calls below the level set by SetLevel,
 * stamps a LogEvent with the current local time and passes it on. LoggerTypeHelper builds the line
 * from prefix, time, a separator and the concatenated arguments, then picks the Unity Debug call
 * by level. The minimum level is static state shared by all callers.
 */
using System;
using UnityEngine;
namespace GameLogger
{   
    public class Logger
    {
        #region log输出

        private static Logger ms_instance = new Logger();
        /// <summary>
        /// Minimum level that passes the filter; TRACE, the lowest value, lets every level through
        /// until SetLevel raises it.
        /// </summary>
        private static LogLevel ms_level = LogLevel.TRACE;//level    

        public static void SetLevel(LogLevel level)
        {
            ms_level = level;
        }
        private static string GetLoggerPrefix(LogLevel logLevel)
        {
            string logPrefix="";
            switch (logLevel)
            {
                case LogLevel.TRACE:
                    logPrefix = "TRACE_";
                    break;
                case LogLevel.LOG:
                    logPrefix = "DEBUG_";
                    break;
                case LogLevel.INFO:
                    logPrefix = "INFO_";
                    break;
                case LogLevel.WARNING:
                    logPrefix = "WARNING_";
                    break;
                case LogLevel.FATAL:
                    logPrefix = "FATAL_";
                    break;
                default:
                    logPrefix = "";
                    break;
            }
            return logPrefix;
            
        }
        #region 不同类型的log信息
        public static void Trace(params object[] args)
        {
            GetLoggerPrefix(LogLevel.TRACE);
            ms_instance.Log(LogLevel.TRACE, args);
        }

        public static void Log(params object[] args)
        {
            GetLoggerPrefix(LogLevel.LOG);
            ms_instance.Log(LogLevel.LOG, args);
        }

        public static void Info(params object[] args)
        {
            GetLoggerPrefix(LogLevel.INFO);
            ms_instance.Log(LogLevel.INFO, args);
        }

        public static void Warning(params object[] args)
        {
            GetLoggerPrefix(LogLevel.WARNING);
            ms_instance.Log(LogLevel.WARNING, args);
        }
        public static void Fatal(params object[] args)
        {
            GetLoggerPrefix(LogLevel.FATAL);
            ms_instance.Log(LogLevel.FATAL, args);
            // Throws after the logging attempt, even when the level filter dropped the message, so
            // callers never return normally from Fatal.
            throw new Exception("fatal error!");
        }
        #endregion

        #endregion


        #region log事件流程管理

        /// <summary>
        /// 根据不同的log等级、log信息进行事件管理检查
        /// </summary>
        private void Log(LogLevel level,params object[] args)
        {
            if (level == LogLevel.NONE)
                return;
            
            // Relies on the enum's declared order: with ms_level WARNING (3), INFO (2) is dropped
            // while WARNING and FATAL pass; setting NONE drops every level.
            if (level>=ms_level)         
                LevelHelper(new LogEvent { logLevel=level, message=args, time=DateTime.Now.ToString("yyyyMMdd HH: mm:ss") });
        }

        /// <summary>
        /// Called directly, this skips the NONE and level checks done in the private Log.
        /// </summary>
        public static void LevelHelper(LogEvent logEvent)
        {
            LoggerTypeHelper(GetLoggerPrefix(logEvent.logLevel), logEvent);
        }

        /// <summary>
        /// 设置输出日志格式
        /// </summary>
        private static string GetMsgByLogEvent(string prefix, LogEvent logEvent)
        {
            string msg = "";

            // Arguments are joined with no separator, so ("hp=", 5) becomes "hp=5"; an empty array
            // gives an empty message.
            for (int i = 0; i < logEvent.message.Length; ++i)
            {
                msg = msg + logEvent.message[i];
            }

            // The result is the prefix, the timestamp, a bar with two spaces, then the joined
            // text.
            return prefix + logEvent.time + "|  " +msg;
        }

        /// <summary>
        /// 根据不同的等级，事件管理、输出信息管理
        /// </summary>
        public static void LoggerTypeHelper(string prefix, LogEvent logEvent)
        {          
            string msg = GetMsgByLogEvent(prefix, logEvent);

            // Levels outside the five cases write nothing.
            switch (logEvent.logLevel)
            {
                case LogLevel.TRACE:
                    Debug.Log(msg);
                    break;
                case LogLevel.LOG:
                    Debug.Log(msg);
                    break;
                case LogLevel.INFO:
                    Debug.Log(msg);
                    break;
                case LogLevel.WARNING:
                    Debug.LogWarning(msg);
                    break;
                case LogLevel.FATAL:
                    Debug.LogError(msg);
                    break;
            }
        }
        #endregion
    }      
    
    /// <summary>
    /// log等级
    /// </summary>
    [Flags]
    public enum LogLevel : byte
    {
        /// <summary>
        /// Values run 0 to 5 in this order, which the &gt;= filter in Log depends on.
        /// </summary>
        TRACE,
        LOG,
        INFO,
        WARNING,
        FATAL,
        NONE,
    }

    /// <summary>
    /// logEvent信息结构体
    /// </summary>
    public struct LogEvent
    {
        public LogLevel logLevel;
        public object[] message;
        public string time;
    }
}
