using System;
using Serilog;
using Serilog.Events;

namespace Plugin.Extension.Example
{
    /// <summary>
    /// Plays a plug-in's part: logs that it started, then each line of standard input,
    /// "Level message" or "Level message | exception text", at that level.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink().CreateLogger();
            logger.Information("{ProjectName:l} {ReleaseVersion:l} started", Consts.ProjectName, Consts.ReleaseVersion);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Split(new[] { ' ' }, 2);
                var level = (LogEventLevel)Enum.Parse(typeof(LogEventLevel), parts[0]);
                var text = (parts.Length > 1 ? parts[1] : "").Split(new[] { " | " }, 2, StringSplitOptions.None);
                var exception = text.Length > 1 ? new Exception(text[1]) : null;
                logger.Write(level, exception, "{Message:l}", text[0]);
            }
        }
    }
}
