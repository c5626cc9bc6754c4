using System.Threading;
using CoreLibrary.Interfaces.Logging;

namespace CoreLibrary.Logging
{
    /// <summary>
    /// Needs no setup: every thread gets the same logger, which writes nothing.
    /// </summary>
    public class LoggerFactory
    {
        private readonly ILogger _logger = new NullLogger();

        public static LoggerFactory Instance { get; } = new LoggerFactory();

        public ILogger GetLogger(Thread thread)
        {
            return _logger;
        }

        private class NullLogger : ILogger
        {
        }
    }
}
