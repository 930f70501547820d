/*
 * Wraps one shared NLog logger that writes to a database target and tags each event with the
 * action, a category digit, a parameter id and the current username. GetLogger must run before any
 * Debug, Info or Error call, because those all go through log, which uses the cached logger that
 * only GetLogger sets.
 */
using NLog;
using System.Windows.Forms;
using tempbase2.Monitor;
using tempbase2.Consts;

namespace tempbase2
{
    public sealed class logger
    {
        static string defaultUser = @T._("系统");
        /// <summary>
        /// Starts as defaultUser and is attached to every later event until ChangeUser replaces it.
        /// </summary>
        static string currUsername = defaultUser;
        static NLog.Logger nlogger;

        /// <summary>
        /// 获取logger。
        /// 程序开始使用日志时，必须从这个方法开始，以便完成基本配置
        /// </summary>
        /// <param name="dbPassword"></param>
        /// <returns></returns>
        public static NLog.Logger GetLogger(string dbPassword)
        {
            // Only the first call loads the configuration, so passwords passed on later calls are
            // ignored.
            if (nlogger == null)
            {
                init(dbPassword);
                nlogger = NLog.LogManager.GetCurrentClassLogger();
            }
            return nlogger;
        }

        public static void ChangeUser(string username)
        {
            currUsername = username;
        }

        private static void init(string dbPassword)
        {
            NLog.Config.XmlLoggingConfiguration cfg = new NLog.Config.XmlLoggingConfiguration(Application.StartupPath + "/Log/NLog.config",true);
            NLog.Targets.DatabaseTarget dbtarget = cfg.FindTargetByName("db") as NLog.Targets.DatabaseTarget;
            // The database password is injected at runtime into the "db" target defined in
            // NLog.config.
            dbtarget.ConnectionString = "Data Source=" + Public.DBFilePath + "; Password=" + dbPassword;
            NLog.LogManager.Configuration = cfg;
        }

        public static void Debug(Actions action, string msg)
        {
            // Zero is the parametersID used when no parameter set applies.
            log(LogLevel.Debug, action, msg,0);
        }

        public static void Info(Actions action, string msg)
        {
            log(LogLevel.Info, action, msg,0);
        }

        public static void Info(Actions action, string msg, int parametersID)
        {
            log(LogLevel.Info, action, msg, parametersID);
        }

        public static void Error(Actions action, string msg)
        {
            log(LogLevel.Error, action, msg,0);
        }

        private static void log(LogLevel level,Actions action,string msg,int parametersID)
        {
            // With the FDA module off, every event is demoted to Debug and so also gets the device
            // count appended below.
            if (!Public.EnableFDAModule) 
            {
                //系统未启用FDA模块时，所有日志均按 Debug 级记录
                level = LogLevel.Debug;
            }

            if (level == LogLevel.Debug) 
            {
                //实时记录当前端口的机位数
                msg = msg + " Devices " + string.Format("({0})",CUSB.CurrConnections);
            }

            LogEventInfo log = new LogEventInfo(level, "", msg);
            log.Properties["action"] = action.ToString();
            log.Properties["parametersID"] = parametersID;
            //Action类型首字符，用于分类日志
            log.Properties["type"] = ((int)action).ToString()[0];
            log.Properties["username"] = currUsername;
            nlogger.Log(log);
        }


    }
}
