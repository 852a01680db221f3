/*
 * Appends text lines to one file per day, with a single lock serializing writes within the
 * process. Every level method funnels into Write, which drops entries below the configured level,
 * formats a line with time, level, thread id and caller, and appends it to the file for the
 * entry's day. A write that fails with an I/O, access, argument or not-supported exception goes to
 * debug output instead of reaching the caller. Changes made through SetLevel and SetDirectoryPath
 * apply from the next entry on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// The application log: one file a day in the directory SetDirectoryPath set, holding the
    /// entries at or above the level SetLevel set.
    /// </summary>
    public static class LoggerHelper
    {
        private static readonly object Sync = new object();
        /// <summary>
        /// The default path ends in a directory separator; Path.Combine in Write accepts it with or
        /// without one.
        /// </summary>
        private static string _directoryPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MDC2000", "Logs") + Path.DirectorySeparatorChar;
        private static LogLevel _level = LogLevel.Info;

        public static void SetLevel(LogLevel level) => _level = level;

        public static LogLevel GetCurrentLogLevel() => _level;

        /// <summary>
        /// The path is not checked here; an invalid one shows up only as a failed write, which
        /// falls back to debug output.
        /// </summary>
        public static void SetDirectoryPath(string path) => _directoryPath = path;

        public static string GetCurrentDirectoryPath() => _directoryPath;

        /// <summary>
        /// The compiler fills caller with the calling member's name unless one is passed, as
        /// CrashDumpHelper passes nameof(CreateDump).
        /// </summary>
        public static void Trace(string message, [CallerMemberName] string caller = null) => Write(LogLevel.Trace, message, null, caller);
        public static void Trace(string message, Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Trace, message, exception, caller);
        public static void Trace(Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Trace, null, exception, caller);

        public static void Debug(string message, [CallerMemberName] string caller = null) => Write(LogLevel.Debug, message, null, caller);
        public static void Debug(string message, Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Debug, message, exception, caller);
        public static void Debug(Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Debug, null, exception, caller);

        public static void Info(string message, [CallerMemberName] string caller = null) => Write(LogLevel.Info, message, null, caller);
        public static void Info(string message, Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Info, message, exception, caller);
        public static void Info(Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Info, null, exception, caller);

        public static void Warn(string message, [CallerMemberName] string caller = null) => Write(LogLevel.Warn, message, null, caller);
        public static void Warn(string message, Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Warn, message, exception, caller);
        public static void Warn(Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Warn, null, exception, caller);

        public static void Error(string message, [CallerMemberName] string caller = null) => Write(LogLevel.Error, message, null, caller);
        public static void Error(string message, Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Error, message, exception, caller);
        /// <summary>
        /// Declared as an extension method, so an exception can be logged as ex.Error().
        /// </summary>
        public static void Error(this Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Error, null, exception, caller);

        public static void Fatal(string message, [CallerMemberName] string caller = null) => Write(LogLevel.Fatal, message, null, caller);
        public static void Fatal(string message, Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Fatal, message, exception, caller);
        public static void Fatal(Exception exception, [CallerMemberName] string caller = null) => Write(LogLevel.Fatal, null, exception, caller);

        private static void Write(LogLevel level, string message, Exception exception, string caller)
        {
            // Compares the enum's numeric values: an entry is written when its level equals or
            // exceeds the set one.
            if (level < _level)
                return;

            var now = DateTime.Now;
            // Gives, after the date and time, e.g. "[WARN] [12] WaitAsync: deferrals still held
            // after the timeout".
            var line = $"{now:yyyy-MM-dd HH:mm:ss.fff} [{level.ToString().ToUpperInvariant()}] [{Thread.CurrentThread.ManagedThreadId}] {caller}: {message}";
            if (exception != null)
                line += (message == null ? string.Empty : " ") + exception;

            try
            {
                lock (Sync)
                {
                    // The path is read once inside the lock, so the directory created and the file
                    // appended to are the same.
                    var directory = _directoryPath;
                    Directory.CreateDirectory(directory);
                    // The file name comes from the same now as the line, so an entry stamped just
                    // before midnight lands in that day's file even if appended after it.
                    File.AppendAllText(Path.Combine(directory, $"MDC2000_{now:yyyyMMdd}.log"), line + Environment.NewLine);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                // A log that cannot be written must not stop the caller.
                System.Diagnostics.Debug.WriteLine(line);
            }
        }
    }
}
