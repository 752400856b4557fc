using System;
using NLog;
using NLog.Targets;

namespace Park_charge.logs
{
    /// <summary>
    /// Each wrapper writes under its own NLog logger name, so NLog rules can route each one to
    /// separate targets by that name.
    /// </summary>
    class NetWorkLog2
    {
        static Logger logger = new Logger("Park_charge.logs.NetWorkLog2");
        public static void Save(String msg)
        {
            logger.Info(msg);
        }

    }

    class WLog
    {
        static Logger logger = new Logger("Park_charge.logs.WLog");
        public static void Save(String msg)
        {
            logger.Debug(msg);
        }

    }

    class HLog
    {
        static Logger logger = new Logger("Park_charge.logs.HLog");
        public static void Save(String msg)
        {
            logger.Debug(msg);
        }
    }

    class NetWorkLog
    {
        static Logger logger = new Logger("Park_charge.logs.NetWorkLog");
        public static void Save(String msg)
        {
            logger.Info(msg);
        }

    }

    /// <summary>
    /// RunLog goes through Log at Debug level. Its messages therefore appear under
    /// "Park_charge.logs.Log" and are filtered by that logger's level rules.
    /// </summary>
    class RunLog
    {
        public static void Save(String msg)
        {
            Log.Debug(msg);
        }
    }

    public class Log
    {
        static Logger logger = new Logger("Park_charge.logs.Log");

        public static void Debug(String msg)
        {
            logger.Debug(msg);
        }

        public static void Info(String msg)
        {
            logger.Info(msg);
        }

        public static void Warn(String msg)
        {
            logger.Warn(msg);
        }

        public static void Error(String msg)
        {
            logger.Error(msg);
        }

        public static void Fatal(String msg)
        {
            logger.Fatal(msg);
        }

    }

    /// <summary>
    /// Thin wrapper over an NLog logger. Instances come only from the name constructor or Default.
    /// </summary>
    class Logger
    {
        private NLog.Logger logger;

        private Logger(NLog.Logger logger)
        {
            this.logger = logger;
        }

        public Logger(String name)
            : this(NLog.LogManager.GetLogger(name))
        {
        }

        public static Logger Default
        {
            get;
            private set;
        }

        /// <summary>
        /// Default is named after this class, because GetCurrentClassLogger takes the calling
        /// class's name.
        /// </summary>
        static Logger()
        {
            Default = new Logger(NLog.LogManager.GetCurrentClassLogger());
        }

        public void Debug(String msg)
        {
            logger.Debug(msg);
        }

        public void Info(String msg)
        {
            logger.Info(msg);
        }

        public void Warn(String msg)
        {
            logger.Warn(msg);
        }

        public void Error(String msg)
        {
            logger.Error(msg);
        }

        public void Fatal(String msg)
        {
            logger.Fatal(msg);
        }

    }
}
