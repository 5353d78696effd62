/*
 * Wraps log4net in a repository of its own, so its configuration is kept apart from the default
 * repository. SetupLog4net may be called again to change the level or the logger name, because
 * each call resets the repository and rebuilds both appenders. The main logger writes at the
 * chosen level to <name>.log. A child logger "<name>.FOS" records every level to <name>_FOS.log
 * only. The Write methods forward to these two loggers, and CloseRoller shuts the repository down.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace CLIP.eForm.Viewer.Log
{
    /// <summary>
    /// The viewer's log over log4net: a rolling file per logger name in the viewer's Log folder
    /// (%LOCALAPPDATA%\ClipSoft\ZalraRia.eForm.Viewer\Log), plus a FOS file for the FOS log.
    /// </summary>
    internal class LoggingUtility
    {
        private const string REPOSITORY_NAME = "CLIP.eForm.Viewer";
        private ILog log;
        private ILog fosLog;
        private Hierarchy hierarchy;

        public LoggingUtility()
        {
            // At Warn, WriteDebug calls are dropped until SetupLog4net sets a lower level.
            SetupLog4net(Level.Warn, "AxViewerCtrl");
        }

        public static string LogFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ClipSoft", "ZalraRia.eForm.Viewer", "Log");
            }
        }

        /// <summary>(Re)configures the log at the given level; messages below it are dropped.</summary>
        public void SetupLog4net(Level level, string loggerName)
        {
            if (hierarchy == null)
            {
                CreateRepository();
            }
            // Resetting drops the appenders of the previous call, so a repeated setup does not
            // write each line twice.
            hierarchy.ResetConfiguration();
            Logger logger = (Logger)hierarchy.GetLogger(loggerName);
            logger.Level = level;
            logger.AddAppender(CreateAppender(loggerName));
            Logger fosLogger = (Logger)hierarchy.GetLogger(loggerName + ".FOS");
            // The dotted name makes this a child of the main logger; without this line, FOS lines
            // would also land in the main log.
            fosLogger.Additivity = false;
            // All keeps FOS lines whatever level the main logger has.
            fosLogger.Level = Level.All;
            fosLogger.AddAppender(CreateAppender(loggerName + "_FOS"));
            hierarchy.Configured = true;
            log = LogManager.GetLogger(REPOSITORY_NAME, loggerName);
            fosLog = LogManager.GetLogger(REPOSITORY_NAME, loggerName + ".FOS");
        }

        private void CreateRepository()
        {
            try
            {
                // log4net throws LogException for an unknown repository name, so the first call
                // creates the repository instead.
                hierarchy = (Hierarchy)LogManager.GetRepository(REPOSITORY_NAME);
            }
            catch (LogException)
            {
                hierarchy = (Hierarchy)LogManager.CreateRepository(REPOSITORY_NAME);
            }
        }

        private static IAppender CreateAppender(string fileName)
        {
            PatternLayout layout = new PatternLayout("%date [%thread] %-5level %message%newline%exception");
            // Layouts and appenders take effect only after ActivateOptions.
            layout.ActivateOptions();
            // Rolls at 1MB and keeps five backups, and the current file keeps its fixed name.
            // MinimalLock holds the file only while writing, so other processes can open it
            // between writes.
            RollingFileAppender appender = new RollingFileAppender
            {
                Name = fileName,
                File = Path.Combine(LogFolder, fileName + ".log"),
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = 5,
                MaximumFileSize = "1MB",
                StaticLogFileName = true,
                Layout = layout,
                LockingModel = new FileAppender.MinimalLock()
            };
            appender.ActivateOptions();
            return appender;
        }

        public void WarnWrite(string message) { log.Warn(message); }

        public void WriteWarn(string message, Exception ex) { log.Warn(message, ex); }

        public void WriteError(string message) { log.Error(message); }

        public void WriteError(string message, Exception ex) { log.Error(message, ex); }

        public void WriteDebug(string message) { log.Debug(message); }

        public void WriteFatal(string message, Exception ex) { log.Fatal(message, ex); }

        public void WriteFos(string fos) { fosLog.Info(fos); }

        /// <summary>Closes the log files.</summary>
        public void CloseRoller()
        {
            if (hierarchy != null)
                hierarchy.Shutdown();
        }
    }
}
