/*
 * Provides file, folder, audio, culture and string utilities for the application: it resolves a
 * per-user product folder under local application data and grants the current Windows user
 * full-control rules on it, copies or cuts wave files behind save dialogs, checks paths and pack
 * resources, and applies cultures across Telerik and thread defaults. ModifyAccessRule records its
 * outcome in the shared _lastTimeIsAccessRuleModified flag, and both GetProductAppDataFolder and
 * CheckFolderPermissions read it afterwards. File errors are logged, and an IOException becomes a
 * localized message to the user instead of propagating.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Localization;
using Microsoft.Win32;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace Infrastructure.Common.Helpers
{
    public static class AccessControlHelper
    {
        private const string PRODUCT_FOLDER = "Dispatcher";
       /// <summary>
       /// Holds the outcome of the most recent ModifyAccessRule call for any directory, and starts
       /// false. A later call on an unrelated folder therefore changes what GetProductAppDataFolder
       /// sees.
       /// </summary>
       private static bool _lastTimeIsAccessRuleModified;

        /// <summary>
        /// Runs once before the class is first used. It deletes leftover "*.MT_partial" files from
        /// the temp directory, and any failure, including a missing directory, is only logged.
        /// </summary>
        static AccessControlHelper()
        {
            try
            {
                Directory.GetFiles("C:\\temp\\", "*.MT_partial").ForEach(File.Delete);
            }
            catch (Exception excep)
            {
                LoggerHelper.Error(excep);
            }
        }

        /// <summary>
        /// A null or empty folderName returns the product folder itself without creating anything.
        /// Otherwise the subfolder is created if needed, and an existing one is left as is.
        /// </summary>
        public static string GetLocalFolder(string folderName)
        {
            var path = Path.Combine(GetProductAppDataFolder(), folderName ?? string.Empty);

            if (!string.IsNullOrEmpty(folderName)) Directory.CreateDirectory(path);

            return path;
        }

        /// <summary>
        /// Builds the user message as localized prefix + full path + localized suffix, and logs
        /// only the exception message.
        /// </summary>
        private static void MsgFileInUse(IOException ioExcep, string outFilePath)
        {
            LoggerHelper.Error(ioExcep.Message);

            UserInteractionHelper.ShowInfoMessageAsync(
                LocalizeMarkupExtension.Localize<string>("NoPermitExportToSameFileWhenFileAlreadyOpen_prefix_Msg", "", "") + outFilePath + LocalizeMarkupExtension.Localize<string>("NoPermitExportToSameFileWhenFileAlreadyOpen_suffix_Msg", "", ""),
                LocalizeMarkupExtension.Localize<string>("FileError_Title", "", ""),
                UserMessageOption.Error);
        }

        /// <summary>
        /// The suggested path goes through ToNativeDigits before it is split into a file name and
        /// an initial directory. When GetDirectoryName yields null, the dialog falls back to the
        /// drive root.
        /// </summary>
        private static SaveFileDialog GetDialogForWaveFile(string suggestedDestinationPath)
        {
            suggestedDestinationPath = suggestedDestinationPath.ToNativeDigits();
            return new SaveFileDialog
            {
                DefaultExt = "wav",
                FileName = Path.GetFileName(suggestedDestinationPath) ?? "",
                Filter = "Wave Sound|.wav",
                FilterIndex = 1,
                InitialDirectory = Path.GetDirectoryName(suggestedDestinationPath) ?? "C://"
            };
        }

        public static void CopyWaveFile(string sourcePath, string suggestedDestinationPath)
        {
            var dialog = GetDialogForWaveFile(suggestedDestinationPath);

            var result = dialog.ShowDialog();

            // A cancelled or closed dialog returns false or null, so nothing is copied.
            if (result == true) CopyFile(sourcePath, dialog.FileName);
        }

        public static void CopyFile(string sourcePath, string destinationPath, bool overwrite = true)
        {
            try
            {
                // When the target exists and overwrite is false, the method returns silently and
                // the user gets no message.
                if (File.Exists(destinationPath) && !overwrite) return;

                var absPath = Path.GetFullPath(destinationPath);
                File.Copy(sourcePath, absPath, overwrite);
            }
            catch (IOException ioExcep)
            {
                // An IOException here, for example the target being open elsewhere, is shown to
                // the user. Any other failure is only logged.
                MsgFileInUse(ioExcep, Path.GetFullPath(destinationPath));
            }
            catch (Exception excep)
            {
                LoggerHelper.Error(excep.Message);
            }
        }

        public static void CreateSampleWaveFile(string sourceFilePath, string outFilePath, TimeSpan sampleStart, TimeSpan sampleDuration)
        {
            try
            {
                // Opens the source with FileShare.ReadWrite so it can still be read while another
                // handle is writing to it. The using chain disposes the streams in reverse order.
                using (var inputFileStream = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var waveFileReader = new WaveFileReader(inputFileStream))
                using (var conversionStream = WaveFormatConversionStream.CreatePcmStream(waveFileReader))
                using (var blockAlignReductionStream = new BlockAlignReductionStream(conversionStream))
                {
                // The stream is converted to PCM and block-aligned, then turned into float samples
                // so OffsetSampleProvider can cut by time. For example, sampleStart 5s and
                // sampleDuration 10s produce a file with source audio from 5s to 15s.
                var sampleChannel = new SampleChannel(blockAlignReductionStream);

                var offsetSampleProvider = new OffsetSampleProvider(sampleChannel)
                {
                    SkipOver = sampleStart,
                    Take = sampleDuration
                };
                // Writes the trimmed samples to outFilePath as 16-bit PCM, replacing any existing
                // file at that path.
                WaveFileWriter.CreateWaveFile16(outFilePath, offsetSampleProvider);
                }
            }
            catch (IOException ioExcep)
            {
                MsgFileInUse(ioExcep, outFilePath);
            }
            catch (Exception excep)
            {
                LoggerHelper.Error(excep.Message);
            }
        }

        public static void CreateSampleWaveFileWithDialog(string sourceFilePath, string suggestedDestinationPath, TimeSpan sampleStart, TimeSpan sampleDuration)
        {
            var dialog = GetDialogForWaveFile(suggestedDestinationPath);
            var result = dialog.ShowDialog();

            // Expands the chosen name to a full path before cutting, and does nothing if the
            // dialog was not confirmed.
            if (result == true) CreateSampleWaveFile(sourceFilePath, Path.GetFullPath(dialog.FileName), sampleStart, sampleDuration);
        }

        #region Read/Write permission
        public static string GetProductAppDataFolder()
        {
            var productDirctory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), PRODUCT_FOLDER);
            if (!Directory.Exists(productDirctory))
            {
                // A newly created folder always gets the access rules applied.
                ModifyAccessRule(Directory.CreateDirectory(productDirctory));
            }
 
            // An existing folder gets the rules again only when the last attempt failed and the
            // user is an administrator.
            if (!_lastTimeIsAccessRuleModified && IsUserAdministrator())
            {
                ModifyAccessRule(new DirectoryInfo(productDirctory));
            }
           
            return productDirctory;
        }

        /// <summary>
        /// Applies the rules to the nearest existing folder on folderPath. It returns true only
        /// when the final SetAccessControl succeeded; otherwise it shows a permission error. When
        /// no folder exists, GetExistingFromPath has already shown its own error, and this method
        /// returns false.
        /// </summary>
        public static bool CheckFolderPermissions(string folderPath)
        {
            folderPath = GetExistingFromPath(folderPath);
            if (!string.IsNullOrEmpty(folderPath))
            {
                ModifyAccessRule(new DirectoryInfo(folderPath));
                if (_lastTimeIsAccessRuleModified)
                {
                    return true;
                }

                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("PathPermitionErr_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("PathPermitionErr_Title", "", ""), UserMessageOption.Error);
            }
            return false;
        }

        /// <summary>
        /// Walks up one directory per pass while the path does not exist. The walk only runs for
        /// paths that end with a separator and are longer than 3 characters, so it stops at a drive
        /// root such as "C:\". For example, "C:\a\b\" with b missing becomes "C:\a\", which is
        /// returned if it exists. A path without a trailing separator is checked only as given. On
        /// failure the user sees an error and the result is an empty string.
        /// </summary>
        public static string GetExistingFromPath(string folderPath)
        {
            if (!string.IsNullOrEmpty(folderPath))
            {
                while (!Directory.Exists(folderPath) && folderPath.Length > 3 &&
                       folderPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    folderPath = folderPath.Substring(0, folderPath.Length - 1);

                    var cutIndex = folderPath.LastIndexOf(Path.DirectorySeparatorChar);

                    // With no separator left, cutIndex drops just the last character before the
                    // separator is appended again.
                    cutIndex = cutIndex != -1 ? cutIndex : folderPath.Length - 1;

                    folderPath = folderPath.Substring(0, cutIndex) + Path.DirectorySeparatorChar;
                }

                if (Directory.Exists(folderPath))
                {
                    return folderPath;
                }
            }

            UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("WrongPathErr_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("WrongPathErr_Title", "", ""), UserMessageOption.Error);
            return string.Empty;
        }
        
        #endregion

        /// <summary>
        /// Lists the keys of the entry assembly's ".g" resource set for the current culture, which
        /// WPF uses to store compiled pack resources. Being an iterator, it runs only when
        /// enumerated, and the finally block releases the ResourceManager when enumeration ends or
        /// is stopped early, as Contains does once it finds a match.
        /// </summary>
        public static IEnumerable<object> GetResourcePaths()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var assembly = Assembly.GetEntryAssembly();
            if (assembly != null)
            {
                var resName = assembly.GetName().Name + ".g";
                var resourceManager = new ResourceManager(resName, assembly);
                try
                {
                    ResourceSet resourceSet = resourceManager.GetResourceSet(culture, true, true);
                    foreach (DictionaryEntry resource in resourceSet)
                    {
                        yield return resource.Key;
                    }
                    
                }
                finally
                {
                resourceManager.ReleaseAllResources();
                }
            }
        }

        public static bool IsPackedResource(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            var packPrefixIndex = path.IndexOf("pack://application:,,,/", StringComparison.Ordinal);
            var relativePath = (packPrefixIndex < 0 ? path : path.Remove(packPrefixIndex, "pack://application:,,,/".Length)).ToLower();
            return GetResourcePaths().Contains(relativePath);
        }

        /// <summary>
        /// Returns true for a pack resource or a well-formed path, and rewrites path in place. A
        /// relative path is combined with relativePath when one is given, and otherwise resolved
        /// against the current directory. For example, "plugins\a.dll" with relativePath "C:\app"
        /// and extension ".dll" becomes "C:\app\plugins\a.dll" and returns true. The extension must
        /// include its dot because Path.GetExtension returns it with the dot.
        /// </summary>
        public static bool ValidateDllPath(ref string path, string relativePath = "", string extension = "")
        {
            if (string.IsNullOrWhiteSpace(path) && string.IsNullOrWhiteSpace(relativePath) && string.IsNullOrWhiteSpace(extension)) return false;
            if (IsPackedResource(path)) return true;
            if (path.IndexOfAny(Path.GetInvalidPathChars()) != -1) return false;

            try
            {
                if (!Path.IsPathRooted(path))
                {
                    if (string.IsNullOrEmpty(relativePath))
                    {
                        path = Path.GetFullPath(path ?? throw new ArgumentNullException(nameof(path)));
                    }
                    else
                    {
                        path = Path.Combine(relativePath, path);
                    }
                }

                // The FileInfo is built only so its constructor throws on a malformed path. Every
                // exception below maps to false.
                new FileInfo(path);
                if (!string.IsNullOrEmpty(extension))
                {
                    if (Path.GetExtension(path).Equals(extension, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Only this branch trims the resulting path. A path checked without an
                        // extension keeps its whitespace.
                        path = path.Trim();
                        return true;
                    }
                    return false;
                }

                return true;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (SecurityException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Converts to UTC first, so Local and Unspecified kinds are shifted by the machine's time
        /// zone. The cast truncates fractional seconds; for example, 1970-01-01 00:01:30.9 UTC
        /// gives 90.
        /// </summary>
        public static long WindowsDateTimeToUnixEpoch(DateTime winDateTime)
        {
            return (long)(winDateTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        }

        public static string TrimPort(this string uri)
        {
            if (string.IsNullOrEmpty(uri)) { return LocalizeMarkupExtension.Localize<string>("EmptyUri_Msg", "", ""); }

            var isHttp = uri.ToUpper().StartsWith("HTTP");
            switch (uri.Count(c => c.Equals(':')))
            {
                case 0:
                    return uri;
                case 1:
                    if (isHttp) { return uri; }
                    if (!uri.StartsWith(":")) { return uri.Split(':')[0]; }
                    break;
                case 2:
                    if (isHttp)
                    {
                        var arr = uri.Split(':');
                        return arr[0] + ":" + arr[1];
                    }

                    break;
            }

            return LocalizeMarkupExtension.Localize<string>("InvalidUri_Msg", "", "");
        }

        public static void SetCulturesByGivenCulture(CultureInfo culture)
        {
            var currentThread = Thread.CurrentThread;
            Telerik.Windows.Controls.LocalizationManager.DefaultCulture = culture;
            // Sets both culture and UI culture on the calling thread and as defaults for threads
            // created afterwards. The Telerik default is set too, and SetThreadCultures later
            // reads it back.
            currentThread.CurrentCulture = currentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.DefaultThreadCurrentCulture = culture;
        }

        public static void SetThreadCultures()
        {
            try
            {
                SetThreadCulturesInternal();
            }
            catch (Exception)
            {
                // If applying the culture fails on this thread, the same step is retried through
                // ThreadAwareBindableBase.OnUiThread.
                ThreadAwareBindableBase.OnUiThread(() => { SetThreadCulturesInternal(); });
            }
        }

        public static void SaveBrandFile()
        {
            try
            {
               // Copies six branding entries from the application resources into a new dictionary.
               // Settings.xaml in the product folder is recreated on each save, and any failure,
               // including a missing key value, is only logged.
               var resource = Application.Current.Resources;

                var resourceDictonaryToSave = new ResourceDictionary()
                {
                    { "SelectedLanguage", resource["SelectedLanguage"] },
                    { "BackgroundImageURL", resource["BackgroundImageURL"] },
                    { "SplashImageURL", resource["SplashImageURL"]},
                    { "CompanyName", resource["CompanyName"]},
                    { "MTIconBitmap", resource["MTIconBitmap"]},
                    { "BackgroundImageOpacity", resource["BackgroundImageOpacity"] }
                };
                using (var fs = File.Create(Path.Combine(GetProductAppDataFolder(), "Settings.xaml")))
                {
                    XamlWriter.Save(resourceDictonaryToSave, fs);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }
        }

        /// <summary>
        /// Removes every invalid file-name or path character instead of replacing it; for example,
        /// "a:b?.txt" becomes "ab.txt".
        /// </summary>
        public static string ToValidFileName(string fileName)
        {
            var invalids = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            for (int i = 0; i < invalids.Length; i++)
            {
                var c = invalids[i];
                fileName = fileName.Replace(c.ToString(), "");
            }
            return fileName;
        }

        public static string GetFileNameToSave(string defaultFileName)
        {
            var saveFileDialog = new SaveFileDialog { DefaultExt = "pdf", FileName = defaultFileName, Filter = "PDF|.pdf|Excel Workbook|.xlsx|CSV|.csv", FilterIndex = 1 };
            var result = saveFileDialog.ShowDialog();
            // Cancelling returns an empty string, which callers must treat as no choice.
            if (result != true)
                return string.Empty;
            return saveFileDialog.FileName;
        }

        #region Helper Function

        private static void SetThreadCulturesInternal()
        {
            SetCulturesByGivenCulture(Telerik.Windows.Controls.LocalizationManager.DefaultCulture);
        }

        /// <summary>
        /// Adds two full-control allow rules for the current user: one on the folder itself, and
        /// one inherit-only rule for child files and folders. The flag is overwritten by the second
        /// add and then by the SetAccessControl outcome, so it ends up reporting only whether the
        /// whole change was written.
        /// </summary>
        private static void ModifyAccessRule(DirectoryInfo directoryInfo)
        {
            var rule = new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);

            var directorySecurity = directoryInfo.GetAccessControl(AccessControlSections.Access);
            directorySecurity.ModifyAccessRule(AccessControlModification.Add, rule, out _lastTimeIsAccessRuleModified);

            LoggerHelper.Info(
                "set Full control rule " + (_lastTimeIsAccessRuleModified ? "succuss" : "failed"));

            rule = new FileSystemAccessRule(WindowsIdentity.GetCurrent().User,
                FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                PropagationFlags.InheritOnly, AccessControlType.Allow);

            directorySecurity.ModifyAccessRule(AccessControlModification.Add, rule, out _lastTimeIsAccessRuleModified);

            LoggerHelper.Info(
                "set inherit rule " + (_lastTimeIsAccessRuleModified ? "succuss" : "failed"));

            try
            {
                directoryInfo.SetAccessControl(directorySecurity);
                LoggerHelper.Info("Modified: " + directoryInfo.Name);
            }
            catch (Exception e)
            {
                // A failure to write the ACL clears the flag even if both in-memory adds
                // succeeded.
                _lastTimeIsAccessRuleModified = false;
                LoggerHelper.Error("Fail to set access control" + e.Message);
            }
        }

        private static bool IsUserAdministrator()
        {
            bool isAdmin;
            try
            {
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(user);
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);

            }
            catch (Exception ex)
            {
                // Any failure to query the role is treated as not an administrator.
                isAdmin = false;
                LoggerHelper.Error("Fail to check." + ex.Message);
            }
            LoggerHelper.Info("IsUserAdministrator equal: " + isAdmin.ToString());
            return isAdmin;
        }

        #endregion

    }
}
