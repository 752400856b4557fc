/*
 * Static facade over one shared Logger. Each method forwards its message at the matching level, so
 * all messages land in one NLog logger whatever the caller.
 */
namespace Park_common.logs
{
    public class Log
    {
        /// <summary>
        /// Created once, when the class is first used.
        /// </summary>
        private static Logger logger = new Logger("Park_common.logs.Log");
        public static void Debug(string msg)
        {
            logger.Debug(msg);
        }

        public static void Info(string msg)
        {
            logger.Info(msg);
        }

        public static void Warn(string msg)
        {
            logger.Warn(msg);
        }

        public static void Error(string msg)
        {
            logger.Error(msg);
        }

        public static void Fatal(string msg)
        {
            logger.Fatal(msg);
        }
    }
}
