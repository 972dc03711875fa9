// Stand-in for the host program's plug-in API, which no package registry serves: only the members
// this library calls. Its log writes each entry to standard output as one line, level first.
using System;

namespace Resto.Front.Api
{
    /// <summary>
    /// The host's log.
    /// </summary>
    public interface ILog
    {
        void Info(string message);

        void Warn(string message);

        void Error(string message);

        void Error(string message, Exception exception);
    }

    public static class PluginContext
    {
        public static ILog Log { get; } = new ConsoleLog();

        private class ConsoleLog : ILog
        {
            public void Info(string message) => Console.WriteLine("INFO " + message);

            public void Warn(string message) => Console.WriteLine("WARN " + message);

            public void Error(string message) => Console.WriteLine("ERROR " + message);

            public void Error(string message, Exception exception) =>
                Console.WriteLine("ERROR " + message + Environment.NewLine + exception);
        }
    }
}
