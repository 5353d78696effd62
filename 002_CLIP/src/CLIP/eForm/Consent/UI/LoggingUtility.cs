/*
 * Builds a log4net logger for each name, with a file appender and optionally a console appender,
 * the first time that name is requested. Later requests for the same name reuse the configured
 * logger and only wrap it with the level they pass. WriteDebug logs every message at that stored
 * level, not at a fixed Debug level.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// Writes a named log file (Log\{name}_yyyyMMdd.log beside the program) through log4net. Entries are recorded at the
    /// level the utility was created with; with toConsole they go to the console as well.
    /// </summary>
    public class LoggingUtility
    {
        private readonly ILog log;
        private readonly Level level;

        private LoggingUtility(ILog log, Level level)
        {
            this.log = log;
            this.level = level;
        }

        public static LoggingUtility GetLoggingUtility(string name, Level level, bool toConsole)
        {
            ILog log = LogManager.GetLogger(typeof(LoggingUtility).Assembly, name);
            Logger logger = (Logger)log.Logger;
            // An appender named after the logger marks it as set up, so repeat calls add no second
            // file or console appender, and their toConsole and level arguments are not applied to
            // the logger.
            if (logger.GetAppender(name) == null)
            {
                PatternLayout layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
                layout.ActivateOptions();
                FileAppender file = new FileAppender
                {
                    Name = name,
                    File = Path.Combine(Path.Combine(Application.StartupPath, "Log"), name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    AppendToFile = true,
                    Layout = layout
                };
                file.ActivateOptions();
                logger.AddAppender(file);
                if (toConsole)
                {
                    ConsoleAppender console = new ConsoleAppender { Layout = layout };
                    console.ActivateOptions();
                    logger.AddAppender(console);
                }
                // The logger's level is set to the same level the entries are written at, so this
                // logger does not filter them out.
                logger.Level = level;
                // Marks the repository as configured, since no configurator call is made here.
                logger.Repository.Configured = true;
            }
            return new LoggingUtility(log, level);
        }

        public void WriteDebug(string message)
        {
            log.Logger.Log(typeof(LoggingUtility), level, message, null);
        }
    }
}
