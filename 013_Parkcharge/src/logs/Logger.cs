using System;
using Park_common.logs;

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
    /// "Park_common.logs.Log" (011) and are filtered by that logger's level rules.
    /// </summary>
    class RunLog
    {
        public static void Save(String msg)
        {
            Log.Debug(msg);
        }
    }
}
