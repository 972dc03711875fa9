/*
 * Checks that events written through a Serilog logger with IikoSink reach the host log with the
 * expected level word, culture-formatted text and, only for errors, the exception text. Each test
 * captures the host log's console output by redirecting standard output around one write.
 */
using System;
using System.Globalization;
using System.IO;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Plugin.Extension.Tests
{
    public class IikoSinkTests
    {
        /// <summary>
        /// Logs one event as a caller would and returns what reaches the host log.
        /// </summary>
        private static string Log(IFormatProvider formatProvider, LogEventLevel level, Exception exception)
        {
            var output = new StringWriter();
            var previous = Console.Out;
            // The host log writes with Console.WriteLine, so redirecting Console.Out captures its
            // lines.
            Console.SetOut(output);
            try
            {
                new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger()
                    .Write(level, exception, "Paid {Amount}", 1.5);
            }
            finally
            {
                // Restored in finally so a throwing write doesn't leave later console output going
                // to this writer.
                Console.SetOut(previous);
            }
            return output.ToString();
        }

        [Fact]
        public void InformationReachesHostLogRenderedInCulture()
        {
            // Under de-DE, 1.5 renders as "1,5", which shows the format provider is applied.
            Assert.Equal("INFO Paid 1,5" + Environment.NewLine, Log(new CultureInfo("de-DE"), LogEventLevel.Information, null));
        }

        [Theory]
        [InlineData(LogEventLevel.Error, "ERROR")]
        [InlineData(LogEventLevel.Fatal, "ERROR")]
        [InlineData(LogEventLevel.Warning, "WARN")]
        public void LevelMapsOntoHostLevel(LogEventLevel level, string hostLevel)
        {
            var output = Log(CultureInfo.InvariantCulture, level, new Exception("Terminal timeout"));
            Assert.StartsWith(hostLevel + " Paid 1.5", output);
            // Error and Fatal output carries the exception text, while Warning output leaves it
            // out.
            Assert.Equal(hostLevel == "ERROR", output.Contains("Terminal timeout"));
        }

        [Fact]
        public void ErrorWithoutExceptionReachesHostLogAlone()
        {
            Assert.Equal("ERROR Paid 1.5" + Environment.NewLine, Log(CultureInfo.InvariantCulture, LogEventLevel.Error, null));
        }
    }
}
