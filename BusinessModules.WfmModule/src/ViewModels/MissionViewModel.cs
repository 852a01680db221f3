/*
 * Wraps a mission record of type IMissionType in a bindable view model: every property raises a
 * change notice only when its value really changes. Constructing from a source copies each field,
 * swaps null collections for empty observable ones, and builds the child view models for the
 * checklist, locations and attachments from those copies. The parameterless constructor and Reset
 * fill in the defaults for a new mission instead. Attachments are added, removed, downloaded and
 * opened through four commands. Download and open work only on AttachmentsVm and agree on where a
 * file lives through AttachmentLocalPath.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using BusinessModules.WfmModule.Helpers;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using CommonServiceLocator;
using Prism.Commands;
using System.Windows.Forms;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Besides the IMissionType fields, it holds view-model companions (ChecklistVm,
    /// LocationCollectionVm, AttachmentsVm) that the constructor derives from the raw data.
    /// </summary>
    public class MissionViewModel : BaseViewModel, IMissionType
    {
        /// <summary>
        /// Setting this through its property also rewrites ChecklistId and Checklist, so the two
        /// stay in step with the checklist view model.
        /// </summary>
        private ChecklistViewModel _checklistVm;
        private object _id;
        private string _name;
        private string _description;
        private object _startTime;
        private object _checklistId;
        private CheckListType _checklist;
        private Activity? _activity;
        private TaskCategoryEnum? _breakCategory;
        private string _prQrCode;
        private string _nfc;
        private bool? _acknowledge;
        private ICollection<string> _tags;
        private DateTimeOffset? _createdAt;
        private DateTimeOffset? _updatedAt;
        private DateTimeOffset? _deletedAt;
        private ICollection<LocationOutputPair> _location;
        private int? _orgId;
        private string _createdBy;
        private WfmUserType _createdUser;
        private string _updatedBy;
        private WfmUserType _updatedUser;
        private string _deletedBy;
        private WfmUserType _deletedUser;
        private bool? _isDeleted;
        private ICollection<LocationType> _locationCollection;
        private ICollection<string> _prQrCodeCollection;
        private ICollection<string> _nfcCollection;
        private string _supervisorId;
        private WfmUserType _supervisorUser;
        private int? _duration;
        private DelegateCommand<object> _addAttachmentCommand;
        private DelegateCommand<object> _deleteAttachmentCommand;
        private DelegateCommand<object> _downloadFileCommand;
        private DelegateCommand<object> _openFileCommand;
        /// <summary>
        /// Resolved from the service locator as each instance is created, so the locator must be
        /// configured before any MissionViewModel is constructed.
        /// </summary>
        private readonly IWfmProxyService _wfmProxy = ServiceLocator.Current.GetInstance<IWfmProxyService>();
        private ObservableCollection<LocationViewModel> _locationCollectionVm = new ObservableCollection<LocationViewModel>();
        /// <summary>
        /// Holds the attachment records as loaded; the add and delete commands change only
        /// _attachmentsVm, never this collection.
        /// </summary>
        private ICollection<MediaReportOutputPair> _attachments = new ObservableCollection<MediaReportOutputPair>();
        private ObservableCollection<AttachmentViewModel> _attachmentsVm = new ObservableCollection<AttachmentViewModel>();

        /// <summary>
        /// Only the add and delete commands are created on this path, in Reset; DownloadFileCommand
        /// and OpenFileCommand are assigned only by the constructor that takes a source.
        /// </summary>
        public MissionViewModel()
        {
            Reset();
        }

        public MissionViewModel(IMissionType source)
        {
            // The commands are created before the null check, so a null source still gets all
            // four; Reset then recreates the add and delete commands.
            AddAttachmentCommand = new DelegateCommand<object>(OnAddAttachmentCommandExe);
            DeleteAttachmentCommand = new DelegateCommand<object>(OnDeleteAttachmentCommandExe);
            DownloadFileCommand = new DelegateCommand<object>(OnDownloadFileCommand);
            OpenFileCommand = new DelegateCommand<object>(OnOpenFileCommand);

            if (source == null)
            {
                Reset();
                return;
            }

            // Assignments go through the property setters, so each one raises its own change
            // notice while the object is being built.
            Id = source.Id;
            Name = source.Name;
            Description = source.Description ?? string.Empty;
            StartTime = source.StartTime;
            PrQrCode = source.PrQrCode ?? string.Empty;
            Nfc = source.Nfc ?? string.Empty;
            ChecklistId = source.ChecklistId;
            Checklist = source.Checklist;
            // Checklist must be set first because the new ChecklistViewModel is built from it; the
            // ChecklistVm setter then replaces Checklist with a fresh CheckListType copied back
            // from the view model.
            ChecklistVm = new ChecklistViewModel(Checklist);
            Activity = source.Activity;
            // Only CreatedAt and UpdatedAt are shifted to the local offset; DeletedAt below is
            // stored exactly as the source gives it.
            CreatedAt = source.CreatedAt?.ToLocalTime();
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            // A null source collection becomes an empty one, and copying into a new
            // ObservableCollection means later edits here do not change the source's list.
            Location = new ObservableCollection<LocationOutputPair>(source.Location ?? new LocationOutputPair[0]);
            OrgId = source.OrgId;
            Duration = source.Duration;
            CreatedBy = source.CreatedBy;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            DeletedAt = source.DeletedAt;
            IsDeleted = source.IsDeleted;
            CreatedUser = source.CreatedUser;
            UpdatedUser = source.UpdatedUser;
            DeletedUser = source.DeletedUser;
            NfcCollection = new ObservableCollection<string>(source.NfcCollection ?? new List<string>());
            PrQrCodeCollection = new ObservableCollection<string>(source.PrQrCodeCollection ?? new List<string>());
            Tags = new ObservableCollection<string>(source.Tags ?? new string[0]);
            Acknowledge = source.Acknowledge;
            LocationCollection = new ObservableCollection<LocationType>(source.LocationCollection ?? new LocationType[0]);
            // LocationCollection has to be assigned before this line because the view models are
            // built from it.
            LocationCollectionVm = WfmHelper.LocationCollectionToVm(LocationCollection);
            BreakCategory = source.BreakCategory;
            SupervisorUser = source.SupervisorUser;
            SupervisorId = source.SupervisorId ?? string.Empty;
            Attachments = new ObservableCollection<MediaReportOutputPair>(source.Attachments ?? new MediaReportOutputPair[0]);
            // Built from the copied Attachments, so each AttachmentViewModel starts from a loaded
            // record, not from a file picked in the dialog.
            AttachmentsVm = WfmHelper.AttachmentsToVm(Attachments);
        }

        /// <summary>
        /// Restores the defaults for a blank mission: identifiers and audit fields become null,
        /// text fields become empty strings, collections become new empty ones, Activity is None
        /// and the two flags are false.
        /// </summary>
        public void Reset()
        {
            Id = null;
            Name = string.Empty;
            Description = string.Empty;
            StartTime = null;
            PrQrCode = string.Empty;
            Nfc = string.Empty;
            ChecklistId = null;
            Checklist = null;
            // Setting ChecklistVm to null also clears ChecklistId and Checklist through its
            // setter, but only if a checklist view model was set before.
            ChecklistVm = null;
            Activity = Infrastructure.Common.Interfaces.WFM.Activity.None;
            CreatedAt = null;
            UpdatedAt = null;
            Location = new ObservableCollection<LocationOutputPair>();
            OrgId = null;
            // One is the default duration for a new mission, and None is the default break
            // category.
            Duration = 1;
            CreatedBy = null;
            UpdatedBy = null;
            DeletedBy = null;
            DeletedAt = null;
            IsDeleted = false;
            CreatedUser = null;
            UpdatedUser = null;
            DeletedUser = null;
            NfcCollection = new ObservableCollection<string>();
            PrQrCodeCollection = new ObservableCollection<string>();
            Tags = new ObservableCollection<string>();
            Acknowledge = false;
            LocationCollection = new ObservableCollection<LocationType>();
            LocationCollectionVm = new ObservableCollection<LocationViewModel>();
            BreakCategory = TaskCategoryEnum.None;
            SupervisorUser = null;
            SupervisorId = string.Empty;
            Attachments = new ObservableCollection<MediaReportOutputPair>();
            AttachmentsVm = new ObservableCollection<AttachmentViewModel>();
            // Recreated on every Reset, so a view bound to these commands gets a new instance and
            // a change notice after each reset.
            AddAttachmentCommand = new DelegateCommand<object>(OnAddAttachmentCommandExe);
            DeleteAttachmentCommand = new DelegateCommand<object>(OnDeleteAttachmentCommandExe);
        }

        #region Properties

        /// <summary>
        /// Like every property here, the setter returns early on an equal value, so bindings are
        /// told only about real changes. Strings compare ordinally, nullable values with
        /// Nullable.Equals, and everything else with object.Equals.
        /// </summary>
        public object Id
        {
            get => _id;
            set
            {
                // Id is boxed, so object.Equals compares by value: a boxed 5 replacing another
                // boxed 5 raises no notice.
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal)) return;
                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        public object StartTime
        {
            get => _startTime;
            set
            {
                if (Equals(_startTime, value)) return;
                _startTime = value;
                OnPropertyChanged(nameof(StartTime));
            }
        }

        public object ChecklistId
        {
            get => _checklistId;
            set
            {
                if (Equals(_checklistId, value)) return;
                _checklistId = value;
                OnPropertyChanged(nameof(ChecklistId));
            }
        }

        public CheckListType Checklist
        {
            get => _checklist;
            set
            {
                if (Equals(_checklist, value)) return;
                _checklist = value;
                OnPropertyChanged(nameof(Checklist));
            }
        }

        /// <summary>
        /// Assigning this property drives both ChecklistId and Checklist, so code that sets
        /// Checklist directly and then sets ChecklistVm sees its Checklist replaced.
        /// </summary>
        public ChecklistViewModel ChecklistVm
        {
            get => _checklistVm;
            set
            {
                if (Equals(_checklistVm, value)) return;
                _checklistVm = value;
                OnPropertyChanged(nameof(ChecklistVm));

                // When the new view model is null, ChecklistId becomes null as well.
                ChecklistId = ChecklistVm?.Id;
                if (ChecklistVm != null)
                {
                    // Builds a new CheckListType from the view model's current values, so
                    // Checklist reflects ChecklistVm as it was at the moment of assignment.
                    Checklist = new CheckListType()
                    {
                        Id = ChecklistVm.Id,
                        CreatedAt = ChecklistVm.CreatedAt,
                        CreatedBy = ChecklistVm.CreatedBy,
                        Name = ChecklistVm.Name,
                        OrgId = ChecklistVm.OrgId,
                        QuestionId = ChecklistVm.QuestionId,
                        Questions = ChecklistVm.Questions
                    };
                }
                else
                {
                    Checklist = null;
                }
            }
        }

        public Activity? Activity
        {
            get => _activity;
            set
            {
                if (Nullable.Equals(_activity, value)) return;
                _activity = value;
                OnPropertyChanged(nameof(Activity));
            }
        }

        public TaskCategoryEnum? BreakCategory
        {
            get => _breakCategory;
            set
            {
                if (Nullable.Equals(_breakCategory, value)) return;
                _breakCategory = value;
                OnPropertyChanged(nameof(BreakCategory));
            }
        }


        public string PrQrCode
        {
            get => _prQrCode;
            set
            {
                if (string.Equals(_prQrCode, value, StringComparison.Ordinal)) return;
                _prQrCode = value;
                OnPropertyChanged(nameof(PrQrCode));
            }
        }

        public string Nfc
        {
            get => _nfc;
            set
            {
                if (string.Equals(_nfc, value, StringComparison.Ordinal)) return;
                _nfc = value;
                OnPropertyChanged(nameof(Nfc));
            }
        }

        public bool? Acknowledge
        {
            get => _acknowledge;
            set
            {
                if (Nullable.Equals(_acknowledge, value)) return;
                _acknowledge = value;
                OnPropertyChanged(nameof(Acknowledge));
            }
        }

        public ICollection<string> Tags
        {
            get => _tags;
            set
            {
                // Collections usually compare by reference, so assigning a new collection with the
                // same items still counts as a change and raises a notice.
                if (Equals(_tags, value)) return;
                _tags = value;
                OnPropertyChanged(nameof(Tags));
            }
        }

        /// <summary>
        /// date of task created
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get => _createdAt;
            set
            {
                if (Nullable.Equals(_createdAt, value)) return;
                _createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }

        /// <summary>
        /// date of task update
        /// </summary>
        public DateTimeOffset? UpdatedAt
        {
            get => _updatedAt;
            set
            {
                if (Nullable.Equals(_updatedAt, value)) return;
                _updatedAt = value;
                OnPropertyChanged(nameof(UpdatedAt));
            }
        }

        public DateTimeOffset? DeletedAt
        {
            get => _deletedAt;
            set
            {
                if (Nullable.Equals(_deletedAt, value)) return;
                _deletedAt = value;
                OnPropertyChanged(nameof(DeletedAt));
            }
        }

        public ICollection<LocationOutputPair> Location
        {
            get => _location;
            set
            {
                if (Equals(_location, value)) return;
                _location = value;
                OnPropertyChanged(nameof(Location));
            }
        }

        /// <summary>
        /// Org ID
        /// </summary>
        public int? OrgId
        {
            get => _orgId;
            set
            {
                if (Nullable.Equals(_orgId, value)) return;
                _orgId = value;
                OnPropertyChanged(nameof(OrgId));
            }
        }

        public string CreatedBy
        {
            get => _createdBy;
            set
            {
                if (string.Equals(_createdBy, value, StringComparison.Ordinal)) return;
                _createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        public WfmUserType CreatedUser
        {
            get => _createdUser;
            set
            {
                if (Equals(_createdUser, value)) return;
                _createdUser = value;
                OnPropertyChanged(nameof(CreatedUser));
            }
        }

        public string UpdatedBy
        {
            get => _updatedBy;
            set
            {
                if (string.Equals(_updatedBy, value, StringComparison.Ordinal)) return;
                _updatedBy = value;
                OnPropertyChanged(nameof(UpdatedBy));
            }
        }

        public WfmUserType UpdatedUser
        {
            get => _updatedUser;
            set
            {
                if (Equals(_updatedUser, value)) return;
                _updatedUser = value;
                OnPropertyChanged(nameof(UpdatedUser));
            }
        }

        public string DeletedBy
        {
            get => _deletedBy;
            set
            {
                if (string.Equals(_deletedBy, value, StringComparison.Ordinal)) return;
                _deletedBy = value;
                OnPropertyChanged(nameof(DeletedBy));
            }
        }

        public WfmUserType DeletedUser
        {
            get => _deletedUser;
            set
            {
                if (Equals(_deletedUser, value)) return;
                _deletedUser = value;
                OnPropertyChanged(nameof(DeletedUser));
            }
        }

        public bool? IsDeleted
        {
            get => _isDeleted;
            set
            {
                if (Nullable.Equals(_isDeleted, value)) return;
                _isDeleted = value;
                OnPropertyChanged(nameof(IsDeleted));
            }
        }

        public ICollection<LocationType> LocationCollection
        {
            get => _locationCollection;
            set
            {
                if (Equals(_locationCollection, value)) return;
                _locationCollection = value;
                OnPropertyChanged(nameof(LocationCollection));
            }
        }

        public ICollection<string> PrQrCodeCollection
        {
            get => _prQrCodeCollection;
            set
            {
                if (Equals(_prQrCodeCollection, value)) return;
                _prQrCodeCollection = value;
                OnPropertyChanged(nameof(PrQrCodeCollection));
            }
        }

        public ICollection<string> NfcCollection
        {
            get => _nfcCollection;
            set
            {
                if (Equals(_nfcCollection, value)) return;
                _nfcCollection = value;
                OnPropertyChanged(nameof(NfcCollection));
            }
        }

        public string SupervisorId
        {
            get => _supervisorId;
            set
            {
                if (string.Equals(_supervisorId, value, StringComparison.Ordinal)) return;
                _supervisorId = value;
                OnPropertyChanged(nameof(SupervisorId));
            }
        }

        public WfmUserType SupervisorUser
        {
            get => _supervisorUser;
            set
            {
                if (Equals(_supervisorUser, value)) return;
                _supervisorUser = value;
                OnPropertyChanged(nameof(SupervisorUser));
            }
        }

        public int? Duration
        {
            get => _duration;
            set
            {
                if (Nullable.Equals(_duration, value)) return;
                _duration = value;
                OnPropertyChanged(nameof(Duration));
            }
        }

        /// <summary>
        /// Derived from LocationCollection only in the source constructor; later changes to
        /// LocationCollection do not rebuild it.
        /// </summary>
        public ObservableCollection<LocationViewModel> LocationCollectionVm
        {
            get => _locationCollectionVm;
            set
            {
                if (Equals(_locationCollectionVm, value)) return;
                _locationCollectionVm = value;
                OnPropertyChanged(nameof(LocationCollectionVm));
            }
        }

        public ICollection<MediaReportOutputPair> Attachments
        {
            get => _attachments;
            set
            {
                if (Equals(_attachments, value)) return;
                _attachments = value;
                OnPropertyChanged(nameof(Attachments));
            }
        }

        /// <summary>
        /// The working list of attachments shown to the user; the add, delete, download and open
        /// handlers all act on its items.
        /// </summary>
        public ObservableCollection<AttachmentViewModel> AttachmentsVm
        {
            get => _attachmentsVm;
            set
            {
                if (Equals(_attachmentsVm, value)) return;
                _attachmentsVm = value;
                OnPropertyChanged(nameof(AttachmentsVm));
            }
        }

        public DelegateCommand<object> AddAttachmentCommand
        {
            get => _addAttachmentCommand;
            set
            {
                if (Equals(_addAttachmentCommand, value)) return;
                _addAttachmentCommand = value;
                OnPropertyChanged(nameof(AddAttachmentCommand));
            }
        }

        public DelegateCommand<object> DeleteAttachmentCommand
        {
            get => _deleteAttachmentCommand;
            set
            {
                if (Equals(_deleteAttachmentCommand, value)) return;
                _deleteAttachmentCommand = value;
                OnPropertyChanged(nameof(DeleteAttachmentCommand));
            }
        }

        public DelegateCommand<object> DownloadFileCommand
        {
            get => _downloadFileCommand;
            set
            {
                if (Equals(_downloadFileCommand, value)) return;
                _downloadFileCommand = value;
                OnPropertyChanged(nameof(DownloadFileCommand));
            }
        }

        public DelegateCommand<object> OpenFileCommand
        {
            get => _openFileCommand;
            set
            {
                if (Equals(_openFileCommand, value)) return;
                _openFileCommand = value;
                OnPropertyChanged(nameof(OpenFileCommand));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds at most three attachments: for example, with three already in AttachmentsVm, a
        /// fourth attempt shows the limit message and opens no dialog.
        /// </summary>
        private void OnAddAttachmentCommandExe(object obj)
        {
            if (AttachmentsVm.Count >= 3)
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("AttachmentsLimitation_Lbl", "", ""), LocalizeMarkupExtension.Localize<string>("Info_Title", "", ""), UserMessageOption.Ok);
                return;
            }

            // The dialog is disposed by the using block once the selection has been read.
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = @"C:\";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Name keeps only the file name, Path holds just its directory and MediaType
                    // the extension with its leading dot, so C:\docs\a.pdf becomes Name a.pdf,
                    // Path C:\docs and MediaType .pdf.
                    var attachment = new AttachmentViewModel()
                    {
                        Name = openFileDialog.SafeFileName,
                        Path = Path.GetDirectoryName(openFileDialog.FileName),
                        MediaType = Path.GetExtension(openFileDialog.FileName),
                        Status = FileStatus.None
                    };

                    // Path and Name are joined again to reach the chosen file and read the icon
                    // the shell associates with it.
                    using (var icon = Icon.ExtractAssociatedIcon(Path.Combine(attachment.Path, attachment.Name)))
                    {
                        // When no icon is returned, FileTypeIcon is left unset, but the attachment
                        // is still added below.
                        if (icon != null)
                        {
                            attachment.FileTypeIcon = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                        }

                        // The new attachment has no MediaId, so the download and open handlers
                        // ignore it.
                        AttachmentsVm.Add(attachment);
                    }
                }
            }
        }

        /// <summary>
        /// Any parameter that is not an AttachmentViewModel is ignored, and removing an item that
        /// is not in the list changes nothing.
        /// </summary>
        private void OnDeleteAttachmentCommandExe(object obj)
        {
            if (obj is AttachmentViewModel attachment)
            {
                AttachmentsVm.Remove(attachment);
            }
        }

        /// <summary>
        /// async void is used because a command handler has no caller that could await it. An
        /// exception thrown by the request or after the await, such as a write error or bad
        /// Base64, is caught here and marks the download as failed.
        /// </summary>
        private async void OnDownloadFileCommand(object obj)
        {
            // Attachments without a MediaId exist only locally and are skipped.
            if (obj is AttachmentViewModel media && media.MediaId != null)
            {
                var path = AttachmentLocalPath(media);

                // A file already on disk at the computed path counts as downloaded, so no request
                // is made.
                if (File.Exists(path))
                {
                    media.Status = FileStatus.Downloaded;
                    return;
                }

                // The status moves from Downloading to either Downloaded or DownloadingFail, and
                // the UI can follow it through the view model.
                media.Status = FileStatus.Downloading;
                try
                {
                    // GetMedia yields the file content as a Base64 string, which is decoded before
                    // it is written.
                    var file = await _wfmProxy.GetMedia(media.MediaId);

                    if (file != null)
                    {
                        // WriteAllBytes creates the file or overwrites one with the same path,
                        // which is the same path the open command later checks.
                        File.WriteAllBytes(path, Convert.FromBase64String(file));
                        LoggerHelper.Trace("attachment file is created", nameof(OnDownloadFileCommand));
                        media.Status = FileStatus.Downloaded;
                    }
                    else
                    {
                        // A null reply from the service is treated as a failed download, not as an
                        // error.
                        media.Status = FileStatus.DownloadingFail;
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex, nameof(OnDownloadFileCommand));
                    media.Status = FileStatus.DownloadingFail;
                }
            }
        }

        /// <summary>
        /// Takes the same AttachmentViewModel that the download command receives, and depends on
        /// that command having saved the file first.
        /// </summary>
        private void OnOpenFileCommand(object obj)
        {
            // Opening a file passes the local path to the shell, which starts whatever program is
            // associated with it. If the file has not been downloaded yet, nothing is opened.
            if (obj is AttachmentViewModel media && media.MediaId != null && File.Exists(AttachmentLocalPath(media)))
            {
                Process.Start(AttachmentLocalPath(media));
            }
        }

        /// <summary>
        /// Shared by download and open so both compute the same local path for an attachment.
        /// </summary>
        private static string AttachmentLocalPath(AttachmentViewModel media)
        {
            // GetFileName drops any directory part of Name, so docs\report.pdf becomes report.pdf,
            // and a null Name becomes an empty string.
            var fileName = Path.GetFileName(media.Name ?? string.Empty);
            // WfmHelper.PathByFileExtension chooses the final location from the file name and the
            // MediaType.
            return WfmHelper.PathByFileExtension(fileName, media.MediaType);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Two missions with non-null Ids are equal when Id, Name, Description, Activity and
        /// Duration all match. When Id is null, the other Id must also be null and the base
        /// comparison decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Id.Equals is used rather than == because Id is typed as object, where == compares
            // references: two separately boxed 7s would differ under == but are equal here.
            return obj is MissionViewModel other ? (Id == null ? other.Id == null && base.Equals(obj) : Id.Equals(other.Id) && string.Equals(Name, other.Name) && Description.Equals(other.Description) && Activity == other.Activity && Duration == other.Duration) : base.Equals(obj);
        }

        /// <summary>
        /// Combines Id, Name, Description and Activity; Duration is left out, which still gives
        /// equal hashes to objects that Equals matches on all five fields.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // A null Id hashes to zero, so the first multiply step begins from 0.
                var hashCode = Id != null ? Id.GetHashCode() : 0;
                // Name may be null when source.Name is passed through as given, so a null Name
                // contributes zero to the hash.
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Description != null ? Description.GetHashCode() : 0);
                // A nullable Activity with no value hashes to 0, and unchecked lets the multiply
                // by 397 wrap on overflow instead of throwing.
                hashCode = (hashCode * 397) ^ Activity.GetHashCode();
                return hashCode;
            }
        }

        #endregion
    }
}
