/*
 * Wraps one stored recording for display and export. The constructor copies the record's local
 * time without milliseconds, its duration, talker, path and offset, and derives a session type and
 * name from the underscore-separated parts of the file name. The source file is opened only when
 * the validate command runs, just once, to read its real length and learn whether it can be read.
 * Export writes the recording's segment (offset plus duration) of the source wave file to a new
 * file named from the source prefix and the recording time. Comment edits are written to the
 * record and published as an event.
 */
namespace BusinessModules.RecordingManagerModule.ViewModels
{
    using System;
    using System.IO;
    using System.Windows.Input;
    using CommonServiceLocator;
    using Infrastructure.Common;
    using Infrastructure.Common.Events;
    using Infrastructure.Common.Extensions;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Recordings;
    using Infrastructure.Common.Interfaces.Services;
    using Infrastructure.Localization;
    using NAudio.Wave;
    using Prism.Commands;

    public class RecordingViewModel : BaseViewModel, IRecordingsArchiveRecord
    {
        private readonly RecordingInfo _recordingInfo;
        private readonly IDispatcherInformationService _dispatchInfo = ServiceLocator.Current.TryResolve<IDispatcherInformationService>();
        /// <summary>
        /// Set after the first validation attempt, whether it succeeded or failed; the validate
        /// command's can-execute reads it.
        /// </summary>
        private bool _alreadyValidated;
        private DateTime _shortTime;
        private TimeSpan _duration;
        private TimeSpan _sourceFileDuration;
        private TimeSpan _positionInSource;
        /// <summary>
        /// Null until validation runs; then true if the file was read, false after an IO error, and
        /// still null after any other error.
        /// </summary>
        private bool? _fileExist;
        private string _sessionType;
        private string _talker;
        private string _sessionName;
        private string _sourcePath;

        public RecordingViewModel(RecordingInfo ri)
        {
            _recordingInfo = ri;
            var time = _recordingInfo.DateTime.ToLocalTime();
            // Subtracts the millisecond component, so 10:15:30.742 becomes 10:15:30; ticks below
            // one millisecond are kept.
            ShortTime = time.AddMilliseconds(-time.Millisecond);
            // Duration and Offset are stored in the record as tick counts.
            Duration = new TimeSpan(_recordingInfo.Duration);
            Talker = _recordingInfo.Talker;
            SourcePath = _recordingInfo.FileName;
            var fileName = Path.GetFileName(_recordingInfo.FileName);
            // Must run before SessionName is set, because GetSessionName compares against
            // SessionType.
            SessionType = GetSessionType(fileName);
            if (fileName != null)
            {
                // The name is the text between the first and the second-to-last underscore. For
                // "Conference_Team_A_123_456.wav" the first underscore is at 10, and cutting at
                // the last one leaves "Conference_Team_A_123", whose last underscore is at 17,
                // giving "Team_A".
                int firstSplit = fileName.IndexOf("_", StringComparison.Ordinal);
                var name = fileName.Substring(0, fileName.LastIndexOf("_", StringComparison.Ordinal));
                int secondSplit = name.LastIndexOf("_", StringComparison.Ordinal);
                SessionName = GetSessionName(fileName.Substring(firstSplit + 1, secondSplit - firstSplit - 1));
            }

            PositionInSource = new TimeSpan(_recordingInfo.Offset);
            SaveSampleWaveFileCommand = new DelegateCommand(SaveSampleWaveFileExecute);
            ValidateSourceFileCommand = new DelegateCommand(ValidateSourceFileExec, () => !_alreadyValidated);
        }

        /// <summary>
        /// Organization broadcast, groups broadcast and ad-hoc recordings show their localized type
        /// as the name instead of the text from the file name; every other type keeps that text.
        /// </summary>
        private string GetSessionName(string initialSessionName)
        {
            if (SessionType == LocalizeMarkupExtension.Localize<string>("Broadcast_Lbl", "", ""))
            {
                return LocalizeMarkupExtension.Localize<string>("Broadcast_Lbl", "", "");
            }

            if (SessionType == LocalizeMarkupExtension.Localize<string>("BroadcastGroupsRolePermission_Lbl", "", ""))
            {
                return LocalizeMarkupExtension.Localize<string>("BroadcastGroupsRolePermission_Lbl", "", ""); 
            }

            if (SessionType == LocalizeMarkupExtension.Localize<string>("AdHoc_Lbl", "", ""))
            {
                return LocalizeMarkupExtension.Localize<string>("AdHoc_Lbl", "", "");
            }

            return initialSessionName;
        }

        /// <summary>
        /// ReadWrite sharing lets the file open while another handle has it open for writing. The
        /// length comes from the wave header via NAudio's WaveFileReader. An IOException, which
        /// includes a missing file, marks the file absent, and other errors are only logged. The
        /// finally block means this runs at most once per view model.
        /// </summary>
        private void ValidateSourceFileExec()
        {
            if (_alreadyValidated)
            {
                return;
            }

            try
            {
                using (var fs =
                    new FileStream(_recordingInfo.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    SourceFileDuration = new WaveFileReader(fs).TotalTime;
                }

                FileExist = true;
            }
            catch (System.IO.IOException)
            {
                LoggerHelper.Error($"File not found: {_recordingInfo.FileName}",
                    $"{nameof(ValidateSourceFileExec)}");
                FileExist = false;
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message, $"{nameof(ValidateSourceFileExec)}");
            }
            finally
            {
                _alreadyValidated = true;
            }
        }

        private string GetSessionType(string fileName)
        {
            // The prefix before the first underscore picks a localized label; an unknown prefix is
            // shown as it is, and a null name gives an empty string.
            switch (fileName?.Split('_')[0])
            {
                case "AdHoc": return LocalizeMarkupExtension.Localize<string>("AdHoc_Lbl", "", "");
                case "Private": return LocalizeMarkupExtension.Localize<string>("Private_Lbl", "", "");
                case "PersonalGroup": return LocalizeMarkupExtension.Localize<string>("PrivateGroup_Lbl", "", "");
                case "Conference": return LocalizeMarkupExtension.Localize<string>("Conference_Lbl", "", "");
                case "Radio": return LocalizeMarkupExtension.Localize<string>("Radio_Lbl", "", "");
                case "OrganizationBroadcast": return LocalizeMarkupExtension.Localize<string>("Broadcast_Lbl", "", "");
                case "GroupsBroadcast": return LocalizeMarkupExtension.Localize<string>("BroadcastGroupsRolePermission_Lbl", "", "");
                default:
                {
                    return fileName?.Split('_')[0] ?? string.Empty;
                }
            }
        }

        private void SaveSampleWaveFileExecute()
        {
            // The target is Downloads under the parent of the Personal folder; the dialog helper
            // also receives the segment's start and length.
            var folder = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            if (folder != null)
            {
                folder = Path.Combine(folder, "Downloads", GetFileName());
                AccessControlHelper.CreateSampleWaveFileWithDialog(SourcePath, folder, PositionInSource, Duration);
            }
        }

        /// <summary>
        /// Keeps the source name up to and including its last underscore, then appends the local
        /// recording time as 16 digits (yyyyMMddHHmmssff) and ".wav". "Radio_Ops_7.wav" gives
        /// "Radio_Ops_" plus the digits, and a name with no underscore gives just the digits.
        /// </summary>
        private string GetFileName()
        {
            var fileName = Path.GetFileName(SourcePath);
            if (fileName != null)
            {
                var name = fileName.Substring(0, fileName.LastIndexOf('_') + 1);
                var dateString = _recordingInfo.DateTime.ToLocalTime().ToString("yyyyMMddHHmmssff");
                return name + dateString + ".wav";
            }

            return string.Empty;
        }

        /// <summary>
        /// Does the same segment export as the save command, but without a dialog and into the
        /// given folder.
        /// </summary>
        public void SaveWaveFileToFolder(string destinationFolderPath)
        {
            var outFileName = GetFileName();
            // Digits are converted in the file name only, before the path is combined, so the
            // folder is left as given.
            outFileName = outFileName.ToNativeDigits();
            var outPath = Path.Combine(destinationFolderPath, outFileName);
            AccessControlHelper.CreateSampleWaveFile(SourcePath, outPath, PositionInSource, Duration);
        }

        /// <summary>
        /// Reads and writes the underlying record directly; a changed value is published as
        /// RecordingCommentChanged, carrying the whole record.
        /// </summary>
        public string Comment
        {
            get => _recordingInfo.Comment;

            set
            {
                if (string.Equals(Comment, value, StringComparison.Ordinal))
                {
                    return;
                }

                _recordingInfo.Comment = value;
                EventService.GetEvent<RecordingCommentChanged>().Publish(_recordingInfo);
                OnPropertyChanged();
            }
        }

        public string Talker
        {
            get => _talker;
            set
            {
                if (string.Equals(_talker, value, StringComparison.Ordinal))
                {
                    return;
                }

                _talker = value;
                OnPropertyChanged();
            }
        }

        public string SessionName
        {
            get => _sessionName;
            set
            {
                if (string.Equals(_sessionName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _sessionName = value;
                OnPropertyChanged();
            }
        }

        public string SessionType
        {
            get => _sessionType;
            set
            {
                if (string.Equals(_sessionType, value, StringComparison.Ordinal))
                {
                    return;
                }

                _sessionType = value;
                OnPropertyChanged();
            }
        }

        public string SourcePath
        {
            get => _sourcePath;
            set
            {
                if (string.Equals(_sourcePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                _sourcePath = value;
                OnPropertyChanged();
            }
        }

        public DateTime ShortTime
        {
            get => _shortTime;
            set
            {
                if (DateTime.Equals(_shortTime, value))
                {
                    return;
                }

                _shortTime = value;
                OnPropertyChanged();
            }
        }

        public TimeSpan Duration
        {
            get => _duration;
            set
            {
                if (TimeSpan.Equals(_duration, value))
                {
                    return;
                }

                _duration = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stays zero until validation reads the file, which is what IsSourceFileDurationFound
        /// tests; both properties are announced on a change.
        /// </summary>
        public TimeSpan SourceFileDuration
        {
            get => _sourceFileDuration;
            set
            {
                if (TimeSpan.Equals(_sourceFileDuration, value))
                {
                    return;
                }

                _sourceFileDuration = value;
                OnPropertyChanged(nameof(IsSourceFileDurationFound));
                OnPropertyChanged();
            }
        }

        public TimeSpan PositionInSource
        {
            get => _positionInSource;
            set
            {
                if (TimeSpan.Equals(_positionInSource, value))
                {
                    return;
                }

                _positionInSource = value;
                OnPropertyChanged();
            }
        }

        public bool? FileExist
        {
            get => _fileExist;
            set
            {
                if (Nullable.Equals(_fileExist, value))
                {
                    return;
                }

                _fileExist = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// False before validation and also for a file whose wave length reads as zero.
        /// </summary>
        public bool IsSourceFileDurationFound =>
            SourceFileDuration != default(TimeSpan);

        public ICommand SaveSampleWaveFileCommand { get; }

        /// <summary>
        /// Its can-execute turns false once validation has run.
        /// </summary>
        public DelegateCommand ValidateSourceFileCommand { get; }
    }
}
