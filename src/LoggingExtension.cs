/*
 * Routes Serilog events into the host plugin log. The extension method adds an IikoSink to a
 * logger configuration, and each event the logger passes on is rendered to text and sent to
 * PluginContext.Log at the error, info or warning level.
 */
using System;
using Resto.Front.Api;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Plugin.Extension
{
    public static class LoggerSinkConfigurationExtensions
    {
        /// <summary>
        /// Lets a configuration chain call WriteTo.IikoSink(); the optional format provider is
        /// stored and used when rendering every message.
        /// </summary>
        public static LoggerConfiguration IikoSink(
            this LoggerSinkConfiguration loggerConfiguration,
            IFormatProvider formatProvider = null)
        {
            return loggerConfiguration.Sink(new LogEventSinks.IikoSink(formatProvider));
        }
    }
}

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;
        
        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        /// <summary>
        /// Maps Serilog levels onto the host log's three levels. Error and Fatal become errors,
        /// Information stays information, and Verbose, Debug and Warning become warnings.
        /// </summary>
        public void Emit(LogEvent logEvent)
        {
            var message = logEvent.RenderMessage(_formatProvider);
            if (logEvent.Level >= LogEventLevel.Error)
            {
                // Only this branch forwards the event's exception; information and warning calls
                // pass the rendered text alone.
                if (logEvent.Exception != null)
                {
                    PluginContext.Log.Error(message, logEvent.Exception);
                }
                else
                {
                    PluginContext.Log.Error(message);
                }
                return;
            }

            if (logEvent.Level == LogEventLevel.Information)
            {
                PluginContext.Log.Info(message);
                return;
            }
            
            PluginContext.Log.Warn(message);
        }
    }
}
