/*
 * Filters messages by a level read from the connector's LogLevel setting before passing them to
 * the context logger. Each call re-reads that setting through CurrentLogLevel, so a changed
 * setting takes effect on the next message. A message is written only when the configured level
 * compares greater than or equal to the message's level in LogLevel's ordering.
 */
namespace Prinerio.Storefront.Connector.TorlanexPmc.Export.Extensions
{
    using System;

    using global::torlaNex.Remoting.Extension;
    using global::torlaNex.Remoting.Log;

    public class Logger
    {
        /// <summary>
        /// A factory rather than a context, so every call uses whatever context it returns at that
        /// moment.
        /// </summary>
        private readonly Func<torlaNexContext> context;

        public Logger(Func<torlaNexContext> context)
        {
            this.context = context;
        }

        private LogLevel CurrentLogLevel
        {
            get
            {
                if (this.context().Settings.ContainsKey("LogLevel"))
                {
                    var configuredLogLevel = this.context().Settings["LogLevel"];
                    // Parsing ignores case, so 'debug' matches Debug; a missing setting gives
                    // Warning, and an unparsable value is logged as an error and also gives
                    // Warning.
                    var isValidLogLevel = Enum.TryParse(configuredLogLevel, true, out LogLevel returnValue);
                    if (!isValidLogLevel)
                    {
                        this.context().Logger.Log(
                            LogLevel.Error,
                            $"Incorrect log level setting in connector settings: '{configuredLogLevel}', setting log level to Warning");
                        return LogLevel.Warning;
                    }

                    return returnValue;
                }

                return LogLevel.Warning;
            }
        }

        public void Error(string message)
        {
            if (this.CurrentLogLevel >= LogLevel.Error)
            {
                this.context().Logger.Log(LogLevel.Error, message);
            }
        }

        /// <summary>
        /// Logs the exception under the fixed text 'Error occured'.
        /// </summary>
        public void Error(Exception e)
        {
            if (this.CurrentLogLevel >= LogLevel.Error)
            {
                this.context().Logger.Log(LogLevel.Error, "Error occured", e);
            }
        }

        public void Error(string message, Exception e)
        {
            if (this.CurrentLogLevel >= LogLevel.Error)
            {
                this.context().Logger.Log(LogLevel.Error, message, e);
            }
        }

        public void Warning(string message)
        {
            if (this.CurrentLogLevel >= LogLevel.Warning)
            {
                this.context().Logger.Log(LogLevel.Warning, message);
            }
        }

        public void Information(string message)
        {
            if (this.CurrentLogLevel >= LogLevel.Information)
            {
                this.context().Logger.Log(LogLevel.Information, message);
            }
        }

        public void Debug(string message)
        {
            if (this.CurrentLogLevel >= LogLevel.Debug)
            {
                this.context().Logger.Log(LogLevel.Debug, message);
            }
        }

        public void Verbose(string message)
        {
            if (this.CurrentLogLevel >= LogLevel.Verbose)
            {
                this.context().Logger.Log(LogLevel.Verbose, message);
            }
        }
    }
}
