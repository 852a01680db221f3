using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common.Events;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Export;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Services;
using Xunit;

namespace MDC2000.Tests
{
    public class CommonTests
    {
        // Views follow a stored setting through OnPropertyChanges: each later change of that
        // property arrives with its new value, changes of other properties do not.
        [Fact]
        public void OnPropertyChangesFollowsOneProperty()
        {
            var flags = new CallFlags();
            var seen = new List<bool>();
            using (flags.OnPropertyChanges(f => f.Simplex).Subscribe(seen.Add))
            {
                flags.Simplex = !flags.Simplex;
                flags.Announcement = !flags.Announcement;
                flags.Simplex = !flags.Simplex;
            }
            flags.Simplex = !flags.Simplex;
            Assert.Equal(2, seen.Count);
            Assert.NotEqual(seen[0], seen[1]);
        }

        // A restart writes its reason (and, where it signs in again, the user's credentials) into the new
        // process's command line, which RestartHelper.Init reads back for the login window: after Log out
        // the reason is not the plain start whose stay-signed-in profile signs in by itself, and no
        // credentials go along; a crash restart carries the signed-in user's, each value whole even with a
        // space in it, as Windows splits a quoted argument. (LoginViewModel.IsAutoLogin,
        // which acts on them, needs WPF and can't load under Mono.)
        [Fact]
        public void RestartForLogOutDoesNotSignInAgainAndACrashRestartCarriesTheCredentials()
        {
            RestartHelper.InfoService = TestSupport.Dispatcher(TestSupport.Events());
            var prepareArgs = typeof(RestartHelper).GetMethod("PrepareArgs", BindingFlags.NonPublic | BindingFlags.Static);
            RestartReason Relaunch(RestartReason reason)
            {
                var words = Regex.Matches((string)prepareArgs.Invoke(null, [reason]), "\"([^\"]*)\"|(\\S+)").Cast<Match>()
                    .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
                var args = Enumerable.Range(0, words.Length / 2).ToDictionary(i => words[2 * i], i => words[2 * i + 1]);
                RestartHelper.Init(TestSupport.Fake<ICommandLineService>(call => call.MethodName switch
                {
                    "TryConsume" => args.TryGetValue((string)call.Args[0], out var value) && args.Remove((string)call.Args[0]) ? value : null,
                    "get_Values" => args,
                    _ => null,
                }));
                return RestartHelper.Reason;
            }

            Assert.NotEqual(RestartReason.Manual, Relaunch(RestartReason.SIGN_OUT));
            Assert.Null(RestartHelper.UserName);
            Assert.Equal(RestartReason.HasCrash, Relaunch(RestartReason.OnCrash));
            Assert.Equal(("disp", "pw"), (RestartHelper.UserName, RestartHelper.Password));
            RestartHelper.InfoService.StoredDetails.Password = "p w";
            Relaunch(RestartReason.OnCrash);
            Assert.Equal("p w", RestartHelper.Password);
            RestartHelper.InfoService = null;
        }

        // Each PDF report a screen offers (IM history, SOS list and action log, recordings, fence alerts, WFM QR
        // codes) finds its template, whose data band reads the data set the screen registers under the type's name
        // and whose parameters GetReport sets, and reaches the export prepared: here that export ends in the
        // stand-in's "no renderer", which ReportToPdf logs.
        [Fact]
        public void EveryPdfReportReachesTheExportPrepared()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mdc-pdf-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            var (oldDir, oldCulture) = (LoggerHelper.GetCurrentDirectoryPath(), CultureInfo.DefaultThreadCurrentCulture);
            try
            {
                LoggerHelper.SetDirectoryPath(dir);
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
                ReportType[] types = [ReportType.Messages, ReportType.Sos, ReportType.SosActionLog, ReportType.Recording, ReportType.FenceAlerts];
                foreach (var type in types)
                    ExportHelper.ReportToPdf(type, "start", "end", dir + type + ".pdf", "org", new NamedData([], type.ToString()));
                ExportHelper.QrDataToPdf(ReportType.QrData, dir + "QrData.pdf", "org", []);
                var log = string.Concat(Directory.GetFiles(dir).Select(File.ReadAllText));
                foreach (var type in types.Append(ReportType.QrData))
                    Assert.Contains($"ReportToPdf: System.NotSupportedException: Cannot write {dir}{type}.pdf", log);
            }
            finally
            {
                LoggerHelper.SetDirectoryPath(oldDir);
                CultureInfo.DefaultThreadCurrentCulture = oldCulture;
            }
        }

        // A task handed to RunInBackground that faults has its fault written to the log; it does not escape the
        // async void method, where it would end the process.
        [Fact]
        public void RunInBackgroundLogsAFaultInsteadOfRethrowingIt()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mdc-bg-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            var oldDir = LoggerHelper.GetCurrentDirectoryPath();
            try
            {
                LoggerHelper.SetDirectoryPath(dir);
                string Log() => Directory.Exists(dir) ? string.Concat(Directory.GetFiles(dir).Select(File.ReadAllText)) : "";
                const string fault = "RunInBackground: System.InvalidOperationException: background fault";
                Task.Run(new Action(() => throw new InvalidOperationException("background fault"))).RunInBackground();
                SpinWait.SpinUntil(() => Log().Contains(fault), 5000);
                Assert.Contains(fault, Log());
            }
            finally
            {
                LoggerHelper.SetDirectoryPath(oldDir);
            }
        }
    }
}
