/*
 * Thin wrapper around an NLog logger that takes plain string messages. Instances are obtained by
 * name from NLog's LogManager. A shared Default instance is built in the static constructor.
 */
namespace Park_common.logs
{
    public class Logger
    {
        private NLog.Logger logger;
        /// <summary>
        /// Private, so outside code can only create a Logger by name.
        /// </summary>
        private Logger(NLog.Logger logger)
        {
            this.logger = logger;
        }

        public Logger(string name) : this(NLog.LogManager.GetLogger(name)) { }

        /// <summary>
        /// Set only by the static constructor below.
        /// </summary>
        public static Logger Default { get; private set; }

        static Logger()
        {
            // GetCurrentClassLogger names this logger after the class running the call, which here
            // is Logger itself.
            Default = new Logger(NLog.LogManager.GetCurrentClassLogger());
        }

        public void Debug(string msg)
        {
            logger.Debug(msg);
        }

        public void Info(string msg)
        {
            logger.Info(msg);
        }

        public void Warn(string msg)
        {
            logger.Warn(msg);
        }

        public void Error(string msg)
        {
            logger.Error(msg);
        }

        public void Fatal(string msg)
        {
            logger.Fatal(msg);
        }
    }
}
