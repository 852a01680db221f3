/*
 * Writes a minidump of the running process into the log directory and reports the outcome to the
 * log; no exception leaves CreateDump.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Writes a minidump of this process into the log directory.
    /// </summary>
    public static class CrashDumpHelper
    {
        private const int MiniDumpWithDataSegs = 0x1;
        private const int MiniDumpWithHandleData = 0x4;
        private const int MiniDumpWithThreadInfo = 0x1000;

        [DllImport("dbghelp.dll", SetLastError = true)]
        private static extern bool MiniDumpWriteDump(IntPtr hProcess, int processId, SafeHandle hFile, int dumpType,
            IntPtr exceptionParam, IntPtr userStreamParam, IntPtr callbackParam);

        public static void CreateDump()
        {
            try
            {
                // The name carries the time to the second, so a second dump within the same second
                // overwrites the first through FileMode.Create; FileStream does not create the
                // directory, so a missing one ends in the catch below.
                var path = Path.Combine(LoggerHelper.GetCurrentDirectoryPath(), $"MDC2000_{DateTime.Now:yyyyMMdd_HHmmss}.dmp");
                using (var process = Process.GetCurrentProcess())
                using (var file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    // The dump holds data segments, handle data and thread info, with no exception
                    // or user stream; a false result is logged with the Win32 error kept through
                    // SetLastError.
                    if (!MiniDumpWriteDump(process.Handle, process.Id, file.SafeFileHandle,
                            MiniDumpWithDataSegs | MiniDumpWithHandleData | MiniDumpWithThreadInfo, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero))
                        LoggerHelper.Error($"crash dump failed, error {Marshal.GetLastWin32Error()}", nameof(CreateDump));
                    else
                        LoggerHelper.Fatal($"crash dump written to {path}", nameof(CreateDump));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("crash dump failed", ex, nameof(CreateDump));
            }
        }
    }
}
