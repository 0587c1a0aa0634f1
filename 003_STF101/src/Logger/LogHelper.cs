/*
 * Gives the log4net logger named after the type T.
 */
using log4net;

namespace STF101.Logger
{
    public static class LogHelper<T>
    {
        public static ILog GetLogger()
        {
            return LogManager.GetLogger(typeof(T));
        }
    }
}
