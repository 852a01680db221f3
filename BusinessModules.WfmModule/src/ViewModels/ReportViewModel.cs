/*
 * Holds one report as a bindable view model and saves the report's media files to local disk. A
 * report starts either blank, through Reset, or as a field-by-field copy of an IReportType. The
 * copy moves creation and update times to local time and takes a map pin from the first location
 * when there are one or two locations. When the copied report has media, GetMedia runs
 * DownloadMedia for each item. DownloadMedia sorts the item by media type, builds a path inside
 * the matching local media folder with GetMediaPath, and passes it to CreateAudioFile,
 * CreateVideoFile or CreateImageFile, which download only missing files and add the results to
 * Audios, Videos or Images through OnUiThread. Every property setter ignores an unchanged value
 * and otherwise raises a change notification named by a ReportTypeViewModel member.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.ModuleAdminSettings;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.WfmModule.ViewModels
{
    public class ReportViewModel : BaseViewModel, IReportType
    {
        /// <summary>
        /// Resolved once per instance in the field initializer. Field initializers run before
        /// either constructor body, so the service is ready before the source constructor starts
        /// any download.
        /// </summary>
        private IWfmProxyService wfm = ServiceLocator.Current.GetInstance<IWfmProxyService>();

        private object id;

        private string name = string.Empty;

        private ICollection<NfcDetailOutputPair> nfcDetails;

        private string reportsType = string.Empty;

        private string userMissionId = string.Empty;

        private UserMissionType usermission;

        private string userMissionListId;

        private UserMissionListType userMissionList;

        private object reportTime;

        private ICollection<LocationOutputPair> location;

        private Priority? priority;

        private ICollection<MediaReportOutputPair> media;

        private DateTimeOffset? createdAt;

        private DateTimeOffset? updatedAt;

        private string dailyReportCheckListId;

        private DateTimeOffset? deletedAt;

        private ICollection<QrDetailOutPair> qrDetails;

        private string textData;

        private string createdBy;

        private WfmUserType createdUser;

        private DailyReportCheckListType dailyReportCheckList;

        private int? reportUpdateCount;

        private string updatedBy;

        private WfmUserType updatedUser;

        private string deletedBy;

        private WfmUserType deletedUser;

        private bool? isDeleted;

        private string reportResult;

        private int? orgId;
        /// <summary>
        /// Set only by the source constructor; Reset leaves it untouched.
        /// </summary>
        private Location pinLocation;
        /// <summary>
        /// These three collections are created here and never replaced by Reset, so both
        /// constructors start with empty collections that only downloads fill.
        /// </summary>
        private ObservableCollection<Audio> audios = new ObservableCollection<Audio>();

        private ObservableCollection<ImageSource> images = new ObservableCollection<ImageSource>();

        private ObservableCollection<Video> videos = new ObservableCollection<Video>();
        private object missionAssignmentId;
        private MissionAssignmentType missionassignment;
        private string submittedBy;
        private ICollection<UserMissionType> userMissionForToday;

        public ReportViewModel()
        {
            // Reset assigns through the property setters, so any value that differs from the field
            // initializer raises its change notification during construction.
            Reset();
        }

        /// <summary>
        /// A null source gives the same state as the parameterless constructor. A non-null source
        /// skips Reset, so OrgId, DailyReportCheckListId and DailyReportCheckList are not copied
        /// and keep their field defaults.
        /// </summary>
        public ReportViewModel(IReportType source)
        {
            if (source == null)
            {
                Reset();
            }
            else
            {

                // Every assignment goes through its property setter, so each value that differs
                // from the field's starting value raises a notification.
                Id = source.Id;
                Name = source.Name;
                ReportsType = source.ReportsType;
                UserMissionId = source.UserMissionId;
                Usermission = source.Usermission;
                UserMissionListId = source.UserMissionListId;
                UserMissionList = source.UserMissionList;
                ReportTime = source.ReportTime;
                Location = source.Location;
                Priority = source.Priority;
                Media = source.Media;
                DeletedBy = source.DeletedBy;
                UpdatedBy = source.UpdatedBy;
                DeletedAt = source.DeletedAt;
                IsDeleted = source.IsDeleted;
                CreatedUser = source.CreatedUser;
                UpdatedUser = source.UpdatedUser;
                DeletedUser = source.DeletedUser;
                // ToLocalTime keeps the same instant and changes only the offset. For example,
                // 09:00+00:00 becomes 18:00+09:00 on a machine at UTC+9.
                CreatedAt = source.CreatedAt?.ToLocalTime();
                UpdatedAt = source.UpdatedAt?.ToLocalTime();
                QrDetail = source.QrDetail;
                NfcDetail = source.NfcDetail;
                TextData = source.TextData;
                CreatedBy = source.CreatedBy;
                ReportResult = source.ReportResult;
                //PinLocation設定
                if (Location?.Any() == true && Location.Count < 3)
                {
                    // A pin is set only for one or two locations. With three or more entries, or
                    // with none, PinLocation stays null.
                    PinLocation = Location.FirstOrDefault().ToLocation();
                }

                //Image設定
                if (Media?.Any() == true)
                {
                    // This call has to follow the Media assignment above, because GetMedia reads
                    // the Media property when it selects the items to download.
                    GetMedia().RunInBackground();
                }
                // These values don't affect the media download started above, so assigning them
                // after it changes nothing for the downloads.
                ReportUpdateCount = source.ReportUpdateCount;
                MissionAssignmentId = source.MissionAssignmentId;
                Missionassignment = source.Missionassignment;
                SubmittedBy = source.SubmittedBy;
                UserMissionForToday = source.UserMissionForToday;
            }
        }

        /// <summary>
        /// BackgroundでMediaのDownloadを行う
        /// </summary>
        /// <returns></returns>
        private async Task GetMedia()
        {
            // Task.Run unwraps the WhenAll task returned by the lambda, so awaiting it waits for
            // the downloads. An exception from any DownloadMedia call faults GetMedia.
            await Task.Run(() =>
            {
                // Each media item is started from a thread-pool thread, and several items may
                // download at the same time. The task completes when every item has finished.
                return Task.WhenAll(Media.Select(m => DownloadMedia(m)));
            });
        }


        /// <summary>
        /// ダウンロードを行う
        /// </summary>
        /// <param name="obj">ダウンロードするReportのMedia</param>
        /// <returns></returns>
        private async Task DownloadMedia(MediaReportOutputPair obj)
        {
            //メディアタイプにつく'/'と'-'を削除する
            var strings = new[] { '/', '-' };
            // A null MediaType makes the Replace call below throw, which faults this item's task
            // and, through WhenAll, GetMedia.
            string mediaType = obj.MediaType;

            // This strips every '/' and '-' from the type. For example, "Voice-Record" becomes
            // "VoiceRecord", which then matches the kind name. The branches below compare against
            // media kind names with no separators.
            strings.ForEach(c =>
            {
                mediaType = mediaType.Replace(c.ToString(), "");

            }
           );

            // Only VoiceRecord is compared case-insensitively. Audio, Video and Image must match
            // the kind name exactly after stripping, or the item is ignored.
            if (mediaType == "Audio" || mediaType.Equals("VoiceRecord",StringComparison.OrdinalIgnoreCase))
            {
                // GetMediaPath returns null when the file name would leave the media folder. The
                // item is then skipped with only a trace, and no Audio entry is added.
                var path = GetMediaPath(MediaFolder.AUDIO.ToString(), obj.Name);
                if (path == null)
                {
                    LoggerHelper.Trace("Invalid media file name", "DownloadMedia");
                    return;
                }
                // The downloaded file is named after obj.Name. If a file with that name already
                // exists in the folder, it is reused without contacting the service.
                await this.CreateAudioFile(obj, path);
            }
            else if (mediaType == "Video")
            {
                // Same null-path check as for audio, but for the video folder.
                var path = GetMediaPath(MediaFolder.VIDEO.ToString(), obj.Name);
                if (path == null)
                {
                    LoggerHelper.Trace("Invalid media file name", "DownloadMedia");
                    return;
                }
                await this.CreateVideoFile(obj, path);
            }
            else if (mediaType == "Image")
            {
                // Same null-path check, for the image folder.
                var path = GetMediaPath(MediaFolder.IMAGE.ToString(), obj.Name);
                if (path == null)
                {
                    LoggerHelper.Trace("Invalid media file name", "DownloadMedia");
                    return;
                }
                if (mediaType == "Image")
                {
                    await this.CreateImageFile(obj, path);
                }
            }
        }

        /// <summary>
        /// メディアフォルダ内のファイルPathを取得する（フォルダ外を指す場合はnull）
        /// </summary>
        private static string GetMediaPath(string folderName, string name)
        {
            // When the local folder is null or empty, the base check below uses the current
            // directory instead.
            var baseFolder = AccessControlHelper.GetLocalFolder(folderName);
            // Path.Combine returns the name alone when the name is a rooted path, so the
            // containment check below is what keeps such names out.
            var path = Path.Combine(baseFolder, name);
            // The trailing separator stops a sibling folder from passing the prefix test. For
            // example, "C:\m\AUDIO2\a.mp3" doesn't start with "C:\m\AUDIO\".
            var fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            // GetFullPath resolves "..", so with base "C:\m\AUDIO" the name "..\x.mp3" resolves to
            // "C:\m\x.mp3" and returns null. The comparison ignores case, as Windows paths do. The
            // combined path is returned, not the resolved one.
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase) ? path : null;
        }

        #region AudioFile

        /// <summary>
        /// AudioFileを作成する
        /// </summary>
        /// <param name="obj">AudioFileを作成するReportのMedia</param>
        /// <param name="path">ファイルのPath</param>
        /// <returns></returns>
        private async Task CreateAudioFile(MediaReportOutputPair obj, string path)
        {
            // IsFileExists starts as the current disk state, so a file that is already cached is
            // marked present at once.
            var audio = new Audio()
            {
                Path = path,
                IsFileExists = File.Exists(path)
            };

            // The entry is added before any download, so it appears even when the download later
            // fails. In that case IsFileExists stays false.
            OnUiThread(() => Audios.Add(audio));

            //新規の場合はGraphQLから取得
            if (!audio.IsFileExists)
            {
                // Any result that isn't a string, including null, writes nothing and logs nothing,
                // and leaves IsFileExists false.
                if (await wfm.GetMedia(obj.MediaId) is string data)
                {
                    // The service returns the file as Base64 text. Text that isn't valid Base64
                    // makes FromBase64String throw a FormatException before anything is written.
                    // WriteAllBytes creates the file or overwrites it.
                    File.WriteAllBytes(path, Convert.FromBase64String(data));
                    // The flag is set only after the bytes are on disk, so true always means the
                    // file at Path is complete.
                    audio.IsFileExists = true;
                    LoggerHelper.Trace("Audio file is created", "CreateAudioFile");
                }
            }
        }

        #endregion

        #region VideoFile

        /// <summary>
        /// VideoFileを作成する
        /// </summary>
        /// <param name="obj">VideoFileを作成するReportのMedia</param>
        /// <param name="path">ファイルのPath</param>
        /// <returns></returns>
        private async Task CreateVideoFile(MediaReportOutputPair obj, string path)
        {
            // Works the same way as CreateAudioFile, but fills Videos.
            var video = new Video()
            {
                Path = path,
                IsFileExists = File.Exists(path)
            };

            // Added before the download, as with audio, so a failed download still leaves an entry
            // with IsFileExists false.
            OnUiThread(() => Videos.Add(video));

            //新規の場合はGraphQLから取得
            if (!video.IsFileExists)
            {
                // A non-string result leaves the video entry present but marked as missing.
                if (await wfm.GetMedia(obj.MediaId) is string data)
                {
                    File.WriteAllBytes(path, Convert.FromBase64String(data));
                    video.IsFileExists = true;
                    LoggerHelper.Trace("Video file is created", "CreateVideoFile");
                }
            }
        }

        #endregion

        #region ImageFile

        /// <summary>
        /// ImageFileを作成する
        /// </summary>
        /// <param name="obj">ImageFileを作成するReportのMedia</param>
        /// <param name="path">ファイルのPath</param>
        /// <returns></returns>
        private async Task CreateImageFile(MediaReportOutputPair obj, string path)
        {
            // Unlike audio and video, an image is added to Images only after its file exists. A
            // failed download adds nothing.
            if (!File.Exists(path))
            {
                if (await wfm.GetMedia(obj.MediaId) is string data)
                {
                    File.WriteAllBytes(path, Convert.FromBase64String(data));
                }
                else
                {
                    LoggerHelper.Trace("Failed to download the file", "CreateImageFile");
                    return;
                }
            }

            // A BitmapImage that isn't frozen can only be used on the thread that created it, so
            // it is built inside the same callback that adds it to Images.
            OnUiThread(() =>
            {
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                // OnLoad reads the whole file into memory at EndInit, so the image doesn't keep
                // the file open after loading.
                bi.CacheOption = BitmapCacheOption.OnLoad;
                // new Uri needs an absolute path here; a relative path makes the Uri constructor
                // throw a UriFormatException.
                bi.UriSource = new Uri(path);
                bi.EndInit();
                Images.Add(bi);
                LoggerHelper.Trace("Image file is created", "CreateImageFile");

            });

        }

        #endregion
        /// <summary>
        /// Reset doesn't touch PinLocation, DailyReportCheckListId, DailyReportCheckList or the
        /// Audios, Images and Videos collections.
        /// </summary>
        private void Reset()
        {
            Id = null;
            Name = string.Empty;
            ReportsType = string.Empty;
            UserMissionId = null;
            Usermission = null;
            UserMissionListId = null;
            UserMissionList = null;
            ReportTime = null;
            Location = null;
            // A blank report gets Moderate priority rather than null.
            Priority = Infrastructure.Common.Interfaces.WFM.Priority.Moderate;
            // Media, QrDetail and NfcDetail become empty lists rather than null, so a blank report
            // has nothing to download.
            Media = new List<MediaReportOutputPair>();
            CreatedAt = null;
            UpdatedAt = null;
            CreatedBy = null;
            QrDetail = new List<QrDetailOutPair>();
            NfcDetail = new List<NfcDetailOutputPair>();
            OrgId = null;
            TextData = string.Empty;
            ReportResult = string.Empty;
            DeletedBy = null;
            UpdatedBy = null;
            DeletedAt = null;
            // A blank report has IsDeleted and ReportUpdateCount set to concrete values, false and
            // 0, rather than null.
            IsDeleted = false;
            CreatedUser = null;
            UpdatedUser = null;
            DeletedUser = null;
            ReportUpdateCount = 0;
            MissionAssignmentId = null;
            Missionassignment = null;
            SubmittedBy = string.Empty;
            UserMissionForToday = new ObservableCollection<UserMissionType>();
        }
        #region プロパティー

        /// <summary>
        /// Equals(object, object) compares boxed values. A boxed 5 equals another boxed 5, but an
        /// int 5 and a long 5 are different, so such a change still notifies.
        /// </summary>
        public object Id
        {
            get => id;
            set
            {
                if (Equals(id, value))
                {
                    return;
                }

                id = value;
                OnPropertyChanged(ReportTypeViewModel.Id);
            }
        }
        public string Name
        {
            get => name;
            set
            {
                // The comparison is ordinal and case-sensitive, so changing "abc" to "ABC" raises
                // a notification.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
                OnPropertyChanged(ReportTypeViewModel.Name);
            }
        }

        /// <summary>
        /// Plain List and ObservableCollection instances compare by reference, so a new list with
        /// the same items still raises a notification.
        /// </summary>
        public ICollection<NfcDetailOutputPair> NfcDetail
        {
            get => nfcDetails;
            set
            {
                if (Equals(NfcDetail, value))
                {
                    return;
                }

                nfcDetails = value;
                OnPropertyChanged(ReportTypeViewModel.NfcDetail);
            }
        }
        public string ReportsType
        {
            get => reportsType;
            set
            {
                if (string.Equals(reportsType, value, StringComparison.Ordinal))
                {
                    return;
                }

                reportsType = value;
                OnPropertyChanged(ReportTypeViewModel.ReportsType);
            }
        }

        public string UserMissionId
        {
            get => userMissionId;
            set
            {
                if (string.Equals(userMissionId, value, StringComparison.Ordinal))
                {
                    return;
                }

                userMissionId = value;
                OnPropertyChanged(ReportTypeViewModel.UserMissionId);
            }
        }

        public UserMissionType Usermission
        {
            get => usermission;
            set
            {
                if (Equals(usermission, value))
                {
                    return;
                }

                usermission = value;
                OnPropertyChanged(ReportTypeViewModel.Usermission);
            }
        }

        public string UserMissionListId
        {
            get => userMissionListId;
            set
            {
                if (string.Equals(userMissionListId, value, StringComparison.Ordinal))
                {
                    return;
                }

                userMissionListId = value;
                OnPropertyChanged(ReportTypeViewModel.UserMissionListId);
            }
        }

        public UserMissionListType UserMissionList
        {
            get => userMissionList;
            set
            {
                if (Equals(userMissionList, value))
                {
                    return;
                }

                userMissionList = value;
                OnPropertyChanged(ReportTypeViewModel.UserMissionList);
            }
        }

        public object ReportTime
        {
            get => reportTime;
            set
            {
                if (Equals(reportTime, value))
                {
                    return;
                }

                reportTime = value;
                OnPropertyChanged(ReportTypeViewModel.ReportTime);
            }
        }

        public ICollection<LocationOutputPair> Location
        {
            get => location;
            set
            {
                if (Equals(Location, value))
                {
                    return;
                }

                location = value;
                OnPropertyChanged(ReportTypeViewModel.Location);
            }
        }

        /// <summary>
        /// Equals on boxed nullables treats two nulls as equal, and treats Moderate as equal to
        /// Moderate, so neither change notifies.
        /// </summary>
        public Priority? Priority
        {
            get => priority;
            set
            {
                if (Equals(Priority, value))
                {
                    return;
                }

                priority = value;
                OnPropertyChanged(ReportTypeViewModel.Priority);
            }
        }

        public ICollection<MediaReportOutputPair> Media
        {
            get => media;
            set
            {
                if (Equals(Media, value))
                {
                    return;
                }

                media = value;
                OnPropertyChanged(ReportTypeViewModel.Media);
            }
        }

        /// <summary>
        /// DateTimeOffset equality compares instants. 09:00+00:00 and 18:00+09:00 are equal, so the
        /// local-time copy made in the constructor doesn't notify when it replaces an equal
        /// instant.
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get => createdAt;
            set
            {
                if (Equals(CreatedAt, value))
                {
                    return;
                }

                createdAt = value;
                OnPropertyChanged(ReportTypeViewModel.CreatedAt);
            }
        }

        public DateTimeOffset? UpdatedAt
        {
            get => updatedAt;
            set
            {
                if (Equals(UpdatedAt, value))
                {
                    return;
                }

                updatedAt = value;
                OnPropertyChanged(ReportTypeViewModel.UpdatedAt);
            }
        }

        /// <summary>
        /// Neither constructor sets this property, so it is null until a caller assigns it.
        /// </summary>
        public string DailyReportCheckListId
        {
            get => dailyReportCheckListId;
            set
            {
                if (string.Equals(dailyReportCheckListId, value, StringComparison.Ordinal))
                {
                    return;
                }

                dailyReportCheckListId = value;
                OnPropertyChanged(ReportTypeViewModel.DailyReportCheckListId);
            }
        }

        public DateTimeOffset? DeletedAt
        {
            get => deletedAt;
            set
            {
                if (Equals(DeletedAt, value))
                {
                    return;
                }

                deletedAt = value;
                OnPropertyChanged(ReportTypeViewModel.DeletedAt);
            }
        }

        public ICollection<QrDetailOutPair> QrDetail
        {
            get => qrDetails;
            set
            {
                if (Equals(QrDetail, value))
                {
                    return;
                }

                qrDetails = value;
                OnPropertyChanged(ReportTypeViewModel.QrDetail);
            }
        }

        public string TextData
        {
            get => textData;
            set
            {
                if (string.Equals(textData, value, StringComparison.Ordinal))
                {
                    return;
                }

                textData = value;
                OnPropertyChanged(ReportTypeViewModel.TextData);
            }
        }

        public string CreatedBy
        {
            get => createdBy;
            set
            {
                if (string.Equals(createdBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                createdBy = value;
                OnPropertyChanged(ReportTypeViewModel.CreatedBy);
            }
        }

        public WfmUserType CreatedUser
        {
            get => createdUser;
            set
            {
                if (Equals(createdUser, value))
                {
                    return;
                }

                createdUser = value;
                OnPropertyChanged(ReportTypeViewModel.CreatedUser);
            }
        }

        public DailyReportCheckListType DailyReportCheckList
        {
            get => dailyReportCheckList;
            set
            {
                if (Equals(dailyReportCheckList, value))
                {
                    return;
                }

                dailyReportCheckList = value;
                OnPropertyChanged(ReportTypeViewModel.DailyReportCheckList);
            }
        }

        /// <summary>
        /// Reset sets this to 0. The source constructor copies the source value, which may be null.
        /// </summary>
        public int? ReportUpdateCount
        {
            get => reportUpdateCount;
            set
            {
                if (Equals(ReportUpdateCount, value))
                {
                    return;
                }
                reportUpdateCount = value;
                OnPropertyChanged(ReportTypeViewModel.ReportUpdateCount);
            }
        }
        public string UpdatedBy
        {
            get => updatedBy;
            set
            {
                if (string.Equals(updatedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                updatedBy = value;
                OnPropertyChanged(ReportTypeViewModel.UpdatedBy);
            }
        }

        public WfmUserType UpdatedUser
        {
            get => updatedUser;
            set
            {
                if (Equals(updatedUser, value))
                {
                    return;
                }

                updatedUser = value;
                OnPropertyChanged(ReportTypeViewModel.UpdatedUser);
            }
        }

        public string DeletedBy
        {
            get => deletedBy;
            set
            {
                if (string.Equals(deletedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                deletedBy = value;
                OnPropertyChanged(ReportTypeViewModel.DeletedBy);
            }
        }

        public WfmUserType DeletedUser
        {
            get => deletedUser;
            set
            {
                if (Equals(deletedUser, value))
                {
                    return;
                }

                deletedUser = value;
                OnPropertyChanged(ReportTypeViewModel.DeletedUser);
            }
        }

        public bool? IsDeleted
        {
            get => isDeleted;
            set
            {
                if (Equals(IsDeleted, value))
                {
                    return;
                }

                isDeleted = value;
                OnPropertyChanged(ReportTypeViewModel.IsDeleted);
            }
        }

        public string ReportResult
        {
            get => reportResult;
            set
            {
                if (string.Equals(reportResult, value, StringComparison.Ordinal))
                {
                    return;
                }

                reportResult = value;
                OnPropertyChanged(ReportTypeViewModel.ReportResult);
            }
        }

        /// <summary>
        /// The source constructor never copies this value, so it stays null unless it is assigned
        /// later.
        /// </summary>
        public int? OrgId
        {
            get => orgId;
            set
            {
                if (Equals(orgId, value))
                {
                    return;
                }
                orgId = value;
                OnPropertyChanged(ReportTypeViewModel.OrgId);
            }
        }


        /// <summary>
        /// Map pin for the report, taken from the first location when there are one or two.
        /// </summary>
        public Location PinLocation
        {
            get => pinLocation;
            set
            {
                if (Equals(pinLocation, value))
                {
                    return;
                }
                pinLocation = value;
                OnPropertyChanged(ReportTypeViewModel.PinLocation);
            }
        }

        /// <summary>
        /// The download code adds through this getter when the OnUiThread callback runs. After the
        /// collection is replaced, later additions go to the new collection.
        /// </summary>
        public ObservableCollection<Audio> Audios
        {
            get
            {
                return audios;
            }
            set
            {
                if (Equals(Audios, value))
                {
                    return;
                }
                audios = value;
                OnPropertyChanged(ReportTypeViewModel.Audios);
            }
        }

        /// <summary>
        /// Holds decoded bitmaps rather than paths. Each entry is added only after its file exists
        /// on disk.
        /// </summary>
        public ObservableCollection<ImageSource> Images
        {
            get
            {
                return images;
            }
            set
            {
                if (Equals(Images, value))
                {
                    return;
                }
                images = value;
                OnPropertyChanged(ReportTypeViewModel.Images);
            }
        }


        /// <summary>
        /// Replacing this collection works the same way as for Audios: pending additions go to
        /// whichever collection is current when they run.
        /// </summary>
        public ObservableCollection<Video> Videos
        {
            get
            {
                return videos;
            }
            set
            {
                if (Equals(Videos, value))
                {
                    return;
                }
                videos = value;
                OnPropertyChanged(ReportTypeViewModel.Videos);
            }
        }

        /// <summary>
        /// The value is typed as object, so equality follows the boxed value's own Equals, as it
        /// does for Id.
        /// </summary>
        public object MissionAssignmentId
        {
            get
            {
                return missionAssignmentId;
            }
            set
            {
                if (Equals(missionAssignmentId, value))
                {
                    return;
                }

                missionAssignmentId = value;
                OnPropertyChanged(ReportTypeViewModel.MissionAssignmentId);
            }
        }

        public MissionAssignmentType Missionassignment
        {
            get
            {
                return missionassignment;
            }
            set
            {

                if (Equals(missionassignment, value))
                {
                    return;
                }

                missionassignment = value;
                OnPropertyChanged(ReportTypeViewModel.Missionassignment);
            }
        }

        /// <summary>
        /// Compared ordinally. Reset sets this to an empty string rather than null.
        /// </summary>
        public string SubmittedBy
        {
            get
            {
                return submittedBy;
            }
            set
            {
                if (string.Equals(submittedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                submittedBy = value;
                OnPropertyChanged(ReportTypeViewModel.SubmittedBy);
            }
        }

        /// <summary>
        /// Reset gives this a new empty ObservableCollection. The source constructor keeps the
        /// source's own instance, compared by reference.
        /// </summary>
        public ICollection<UserMissionType> UserMissionForToday
        {
            get
            {
                return userMissionForToday;
            }
            set
            {
                if (Equals(UserMissionForToday, value))
                {
                    return;
                }

                userMissionForToday = value;
                OnPropertyChanged(ReportTypeViewModel.UserMissionForToday);
            }
        }

        #endregion
    }
}
