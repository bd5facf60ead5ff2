/*
 * Holds the shared log4net logger, which must be assigned before anything logs through it.
 */
using log4net;

namespace SelriNix
{
    class LogUtil
    {
        public static ILog log;
    }
}
