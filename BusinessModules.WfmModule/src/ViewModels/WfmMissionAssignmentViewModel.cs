/*
 * Wraps a mission assignment as a schedule view appointment so the scheduler can show and edit it
 * while keeping the assignment's own data. The source constructor copies the interface members
 * from an IMissionAssignmentType, converts audit timestamps to local time and builds attendee view
 * models from the users. It then derives Start and End, the time marker, the recurrence rule and
 * the duration, in that order. A source of this same class supplies its scheduler Start, End,
 * priority and attendees through SetFromVmSource. Six members keep their values in the object
 * returned by Storage<T>(), and CopyFrom carries them between instances.
 */
namespace BusinessModules.WfmModule.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using BusinessModules.WfmModule.Helpers;

    using Infrastructure.Common.Interfaces.WFM;

    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.ScheduleView;
    using Telerik.Windows.Controls.ScheduleView.ICalendar;

    /// <summary>
    /// Implements IMissionAssignmentType itself, so one instance can be passed as the source of
    /// another, and the constructor then takes the view-model branch.
    /// </summary>
    public class WfmMissionAssignmentViewModel : Appointment, IMissionAssignmentType
    {
        #region Constructors and Destructors

        /// <summary>
        /// Starts with the interface members cleared and an empty attendee collection; Copy relies
        /// on this state before it calls CopyFrom.
        /// </summary>
        public WfmMissionAssignmentViewModel()
        {
            this.Reset();
        }

        /// <summary>
        /// A null source gives the same empty state as the parameterless constructor.
        /// </summary>
        public WfmMissionAssignmentViewModel(IMissionAssignmentType? source)
        {
            if (source == null)
            {
                this.Reset();
            }
            else
            {
                this.Id = source.Id;
                this.UserId = source.UserId;
                this.Users = source.Users;
                this.MissionId = source.MissionId;
                this.Mission = source.Mission;
                // Audit timestamps keep the same instant but move to the local offset, for example
                // 12:00 +00:00 becomes 15:00 +03:00 on a machine three hours ahead of UTC; a null
                // timestamp stays null.
                this.CreatedAt = source.CreatedAt?.ToLocalTime();
                this.UpdatedAt = source.UpdatedAt?.ToLocalTime();
                this.DeletedAt = source.DeletedAt?.ToLocalTime();
                this.OrgId = source.OrgId;
                this.CreatedBy = source.CreatedBy;
                this.CreatedUser = source.CreatedUser;
                this.UpdatedBy = source.UpdatedBy;
                this.UpdatedUser = source.UpdatedUser;
                this.DeletedBy = source.DeletedBy;
                this.DeletedUser = source.DeletedUser;
                this.IsDeleted = source.IsDeleted;
                // The appointment title comes from the mission's name and is null when the source
                // has no mission.
                this.Subject = source.Mission?.Name;
                // Each source user becomes a new WfmUserViewModel; with no users the attendee list
                // is empty rather than null, so later calls such as Clear in CopyFrom have a
                // collection to act on.
                this.Attendees = new ObservableCollection<WfmUserViewModel>(
                    source.Users?.Select(u => new WfmUserViewModel(u)) ?? new List<WfmUserViewModel>());
                this.StoredRecurrenceRule = source.StoredRecurrenceRule;
                this.Priority = source.Priority;
                this.StartTime = source.StartTime;
                this.EndTime = source.EndTime;
                // A source of this class already carries scheduler Start and End values, which are
                // used as they are; any other source must hold StartTime and EndTime as boxed
                // DateTime values, because the casts below throw on null or on another type.
                switch (source)
                {
                    case WfmMissionAssignmentViewModel vm:
                        this.SetFromVmSource(vm);
                        break;
                    default:
                        this.Start = (DateTime)source.StartTime;
                        this.End = (DateTime)source.EndTime;
                        break;
                }

                // Runs after the switch because SetFromVmSource may fill a missing Priority, and
                // the marker must be derived from the final value.
                this.TimeMarker = WfmHelper.PriorityToTimeMarker(this.Priority);
                // Recurrence is built after Subject, Attendees, Priority and TimeMarker are set,
                // because CreateVm copies those into each exception occurrence.
                this.SetRecurrence();
                // Duration is End minus Start, so 09:00 to 17:30 gives 8:30; the result goes into
                // this class's own Duration, not the base member.
                this.Duration = (TimeSpan)(this.End - this.Start);
            }
        }

        /// <summary>
        /// Takes Start and End from the other view model and otherwise only fills gaps left by the
        /// constructor: StartTime and EndTime fall back to Start and End when null, Priority is
        /// derived from the source's time marker when it has none, and UserId is rebuilt from the
        /// attendees when it is null.
        /// </summary>
        private void SetFromVmSource(WfmMissionAssignmentViewModel vm)
        {
            this.Start = vm.Start;
            this.End = vm.End;
            this.StartTime ??= this.Start;
            this.EndTime ??= this.End;
            if (!vm.Priority.HasValue)
            {
                this.Priority = WfmHelper.TimeMarkerToPriority((TimeMarker)vm.TimeMarker);
            }

            if (vm.UserId == null)
            {
                // The ids come from vm.Attendees, not from this.Attendees, which was built from
                // the source's Users and can differ from it.
                this.UserId = new List<string>(vm.Attendees.Select(emploey => emploey.UserId));
            }
        }

        /// <summary>
        /// Rebuilds the scheduler RecurrenceRule from the stored rule only when that rule has a
        /// pattern string; otherwise RecurrenceRule is left unchanged.
        /// </summary>
        private void SetRecurrence()
        {
            if (this.StoredRecurrenceRule?.RecurrencePattern != null)
            {
                RecurrencePatternHelper.TryParseRecurrencePattern(this.StoredRecurrenceRule.RecurrencePattern, out var recurrencePattern);
                this.RecurrenceRule = new RecurrenceRule(recurrencePattern);

                // Every stored exception becomes an ExceptionOccurrence: its date goes through
                // ToString and then DateTime.Parse, which uses the current culture, and its
                // appointment comes from CreateVm, which yields null when the stored exception has
                // no assignment.
                this.RecurrenceRule.Exceptions.AddRange(this.StoredRecurrenceRule.ExceptionOccurrence.Select(item => new ExceptionOccurrence { Appointment = this.CreateVm(item), ExceptionDate = DateTime.Parse(item.ExceptionDate.ToString()) }));
            }
        }
        
        /// <summary>
        /// Builds the appointment for one changed occurrence. It inherits title, mission, priority
        /// and time marker from this series and shares the same Attendees collection instance, so a
        /// change to one list shows in both; only Start and End come from the exception's own
        /// assignment, parsed from their string forms.
        /// </summary>
        private WfmMissionAssignmentViewModel? CreateVm(ExceptionOccurrenceType exception)
        {
            if (exception.MissionAssignment == null)
            {
                return null;
            }
            var vm = new WfmMissionAssignmentViewModel();
            vm.Subject = this.Subject;
            vm.MissionId = this.MissionId;
            vm.Attendees = this.Attendees;
            vm.Priority = this.Priority;
            vm.TimeMarker = this.TimeMarker;
            vm.Start = DateTime.Parse(exception.MissionAssignment.StartTime.ToString());
            vm.End = DateTime.Parse(exception.MissionAssignment.EndTime.ToString());
            return vm;
        }

        /// <summary>
        /// Sets the interface data back to null; Subject, Start, End, TimeMarker,
        /// StoredRecurrenceRule, Duration, the reminder, snooze, location, QR and NFC members,
        /// IsDraggedFromUsers, ImageSource and SourceResource are not touched.
        /// </summary>
        public void Reset()
        {
            this.Id = null;
            this.UserId = null;
            this.Users = null;
            this.MissionId = null;
            this.Mission = null;
            this.Priority = null;
            this.StartTime = null;
            this.EndTime = null;
            this.CreatedAt = null;
            this.UpdatedAt = null;
            this.DeletedAt = null;
            this.OrgId = null;
            this.CreatedBy = null;
            this.CreatedUser = null;
            this.UpdatedBy = null;
            this.UpdatedUser = null;
            this.DeletedBy = null;
            this.DeletedUser = null;
            this.IsDeleted = null;
            // Attendees gets a new empty collection instead of null, so code that adds to it or
            // clears it keeps working.
            this.Attendees = new ObservableCollection<WfmUserViewModel>();
            this.RecurrenceRule = null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The model's all-day flag is the appointment's own IsAllDayEvent.
        /// </summary>
        public bool? IsAllDay { get => this.IsAllDayEvent; set => this.IsAllDayEvent = value ?? false; }

        /// <summary>
        /// Gets or sets state, при котором идентификатор заем.
        /// </summary>
        public object Id
        {
            get => this.id;
            set
            {
                // Compared with object.Equals, so a boxed 5 replacing another boxed 5 counts as
                // unchanged and raises no PropertyChanged.
                if (object.Equals(this.id, value))
                {
                    return;
                }

                this.id = value;
                this.OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором идентификатор работника занят.
        /// </summary>
        public ICollection<string>? UserId
        {
            get => this.userId;
            set
            {
                // Collections are compared with object.Equals; for a List this means the same
                // instance, so assigning a new list with identical ids still notifies, while
                // changing items inside the current list never does.
                if (object.Equals(this.userId, value))
                {
                    return;
                }

                this.userId = value;
                this.OnPropertyChanged("UserId");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором идентификатор работника занят.
        /// </summary>
        public ICollection<WfmUserType>? Users
        {
            get => this.users;
            set
            {
                if (object.Equals(this.users, value))
                {
                    return;
                }

                this.users = value;
                this.OnPropertyChanged("Users");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором время начала.
        /// </summary>
        public object? StartTime
        {
            get => this.timeStart;
            set
            {
                // StartTime and EndTime are untyped; the source constructor unboxes them to
                // DateTime unless the source is this class.
                if (object.Equals(this.timeStart, value))
                {
                    return;
                }

                this.timeStart = value;
                this.OnPropertyChanged("StartTime");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором время окончания.
        /// </summary>
        public object? EndTime
        {
            get => this.timeEnd;
            set
            {
                if (object.Equals(this.timeEnd, value))
                {
                    return;
                }

                this.timeEnd = value;
                this.OnPropertyChanged("EndTime");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором время окончания.
        /// </summary>
        public object? EndReminderTime
        {
            get => this.endReminderTime;
            set
            {
                if (object.Equals(this.endReminderTime, value))
                {
                    return;
                }

                this.endReminderTime = value;
                this.OnPropertyChanged("EndReminderTime");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором отложен.
        /// </summary>
        public bool? IsSnooze
        {
            get => this.isSnooze;
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus false as different, so
                // going from null to false notifies.
                if (Nullable.Equals(this.isSnooze, value))
                {
                    return;
                }

                this.isSnooze = value;
                this.OnPropertyChanged("IsSnooze");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором время начала.
        /// </summary>
        public object? StartReminderTime
        {
            get => this.startReminderTime;
            set
            {
                if (object.Equals(this.startReminderTime, value))
                {
                    return;
                }

                this.startReminderTime = value;
                this.OnPropertyChanged("StartReminderTime");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором создано на дату.
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get => this.createdAt;
            set
            {
                // DateTimeOffset equality compares instants, so 12:00 +00:00 and 15:00 +03:00 are
                // equal and replacing one with the other raises no notification even though the
                // shown offset differs.
                if (Nullable.Equals(this.createdAt, value))
                {
                    return;
                }

                this.createdAt = value;
                this.OnPropertyChanged("CreatedAt");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором обновлено где.
        /// </summary>
        public DateTimeOffset? UpdatedAt
        {
            get => this.updatedAt;
            set
            {
                if (Nullable.Equals(this.updatedAt, value))
                {
                    return;
                }

                this.updatedAt = value;
                this.OnPropertyChanged("UpdatedAt");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором удалено на дату.
        /// </summary>
        public DateTimeOffset? DeletedAt
        {
            get => this.deletedAt;
            set
            {
                if (Nullable.Equals(this.deletedAt, value))
                {
                    return;
                }

                this.deletedAt = value;
                this.OnPropertyChanged("DeletedAt");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором org идентификатор.
        /// </summary>
        public int? OrgId
        {
            get => this.orgId;
            set
            {
                if (Nullable.Equals(this.orgId, value))
                {
                    return;
                }

                this.orgId = value;
                this.OnPropertyChanged("OrgId");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором создано на.
        /// </summary>
        public string? CreatedBy
        {
            get => this.createdBy;
            set
            {
                // Ordinal comparison is case sensitive, so changing "abc" to "Abc" raises a
                // notification.
                if (string.Equals(this.createdBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.createdBy = value;
                this.OnPropertyChanged("CreatedBy");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором создано на пользователя.
        /// </summary>
        public WfmUserType? CreatedUser
        {
            get => this.createdUser;
            set
            {
                if (object.Equals(this.createdUser, value))
                {
                    return;
                }

                this.createdUser = value;
                this.OnPropertyChanged("CreatedUser");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором обновлено на.
        /// </summary>
        public string? UpdatedBy
        {
            get => this.updatedBy;
            set
            {
                if (string.Equals(this.updatedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.updatedBy = value;
                this.OnPropertyChanged("UpdatedBy");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором обновлено на пользователя.
        /// </summary>
        public WfmUserType? UpdatedUser
        {
            get => this.updatedUser;
            set
            {
                if (object.Equals(this.updatedUser, value))
                {
                    return;
                }

                this.updatedUser = value;
                this.OnPropertyChanged("UpdatedUser");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором удалено на.
        /// </summary>
        public string? DeletedBy
        {
            get => this.deletedBy;
            set
            {
                if (string.Equals(this.deletedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.deletedBy = value;
                this.OnPropertyChanged("DeletedBy");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором удалено на пользователя.
        /// </summary>
        public WfmUserType? DeletedUser
        {
            get => this.deletedUser;
            set
            {
                if (object.Equals(this.deletedUser, value))
                {
                    return;
                }

                this.deletedUser = value;
                this.OnPropertyChanged("DeletedUser");
            }
        }

        /// <summary>
        /// Gets or sets state, при котором ли удалить.
        /// </summary>
        public bool? IsDeleted
        {
            get => this.isDeleted;
            set
            {
                if (Nullable.Equals(this.isDeleted, value))
                {
                    return;
                }

                this.isDeleted = value;
                this.OnPropertyChanged("IsDeleted");
            }
        }

        /// <summary>
        /// Gets or sets location коллекция.
        /// </summary>
        public ICollection<LocationType>? LocationCollection
        {
            get => this.locationCollection;
            set
            {
                if (object.Equals(this.locationCollection, value))
                {
                    return;
                }

                this.locationCollection = value;
                this.OnPropertyChanged("LocationCollection");
            }
        }

        /// <summary>
        /// Gets or sets pr qr code коллекция.
        /// </summary>
        public ICollection<string>? PrQrCodecollection
        {
            get => this.prQrCodecollection;
            set
            {
                if (object.Equals(this.prQrCodecollection, value))
                {
                    return;
                }

                this.prQrCodecollection = value;
                this.OnPropertyChanged("PrQrCodecollection");
            }
        }

        /// <summary>
        /// Gets or sets nfc коллекция.
        /// </summary>
        public ICollection<string>? NfcCollection
        {
            get => this.nfcCollection;
            set
            {
                if (object.Equals(this.nfcCollection, value))
                {
                    return;
                }

                this.nfcCollection = value;
                this.OnPropertyChanged("NfcCollection");
            }
        }

        /// <summary>
        /// Setting this only stores the rule and notifies; the scheduler RecurrenceRule is rebuilt
        /// from it only through SetRecurrence in the source constructor.
        /// </summary>
        public StoredRecurrenceRuleType? StoredRecurrenceRule
        {
            get => this.storedRecurrenceRule;
            set
            {
                if (object.Equals(this.storedRecurrenceRule, value))
                {
                    return;
                }

                this.storedRecurrenceRule = value;
                this.OnPropertyChanged("StoredRecurrenceRule");
            }
        }

        /// <summary>
        /// Setting Priority does not update TimeMarker or the reverse; the conversion between them
        /// happens in the source constructor and SetFromVmSource.
        /// </summary>
        public OneToTenPriority? Priority
        {
            get => this.priority;
            set
            {
                if (Nullable.Equals(this.priority, value))
                {
                    return;
                }

                this.priority = value;
                this.OnPropertyChanged("Priority");
            }
        }

        /// <summary>
        /// Hides the base Duration with a plain field, so code that sees the object as an
        /// Appointment reads the base member, not this value.
        /// </summary>
        public new TimeSpan Duration
        {
            get => this.duration;
            set
            {
                if (TimeSpan.Equals(this.duration, value))
                {
                    return;
                }

                this.duration = value;
                this.OnPropertyChanged("Duration");
            }
        }
               
        public new ObservableCollection<WfmUserViewModel> Attendees
        {
            // Hides the base Attendees with a WfmUserViewModel collection kept in the
            // Storage<WfmMissionAssignmentViewModel>() object instead of a field of this instance.
            get => this.Storage<WfmMissionAssignmentViewModel>()._attendees;
            set
            {
                if (Equals(Attendees, value))
                {
                    return;
                }

                var storage = this.Storage<WfmMissionAssignmentViewModel>();
                if (storage._attendees != value)
                {
                    storage._attendees = value;
                    this.OnPropertyChanged(() => Attendees);
                }

                this.OnPropertyChanged("Attendees");
            }
        }

        /// <summary>
        /// The early return compares the value held in storage, where the value itself lives;
        /// the storage comparison is the one that decides whether to notify.
        /// </summary>
        public object? MissionId
        {
            get => this.Storage<WfmMissionAssignmentViewModel>()._missionId;

            set
            {
                if (object.Equals(this.MissionId, value))
                {
                    return;
                }

                var storage = this.Storage<WfmMissionAssignmentViewModel>();
                if (storage._missionId != value)
                {
                    storage._missionId = value;
                    this.OnPropertyChanged("MissionId");
                    this.OnPropertyChanged(() => MissionId);
                }
            }
        }

        public MissionType? Mission
        {
            get => this.Storage<WfmMissionAssignmentViewModel>()._mission;
            set
            {
                if (object.Equals(this.Mission, value))
                {
                    return;
                }

                var storage = this.Storage<WfmMissionAssignmentViewModel>();
                if (storage._mission != value)
                {
                    storage._mission = value;
                    this.OnPropertyChanged("Mission");
                    this.OnPropertyChanged(() => Mission);
                }
            }
        }

        /// <summary>
        /// IsDraggedFromUsers, ImageSource and SourceResource are never set by the constructors;
        /// they change only through their setters, including the calls CopyFrom makes.
        /// </summary>
        public bool IsDraggedFromUsers
        {
            get => this.Storage<WfmMissionAssignmentViewModel>()._isDraggedFromUsers;
            set
            {
                if (this.IsDraggedFromUsers == value)
                {
                    return;
                }

                var storage = this.Storage<WfmMissionAssignmentViewModel>();
                if (storage._isDraggedFromUsers != value)
                {
                    storage._isDraggedFromUsers = value;
                    this.OnPropertyChanged("IsDraggedFromUsers");
                    this.OnPropertyChanged(() => IsDraggedFromUsers);
                }
            }
        }

        public string? ImageSource
        {
            get => this.Storage<WfmMissionAssignmentViewModel>()._imageSource;
            set
            {
                if (string.Equals(this.ImageSource, value, StringComparison.Ordinal))
                {
                    return;
                }

                var storage = this.Storage<WfmMissionAssignmentViewModel>();
                if (storage._imageSource != value)
                {
                    storage._imageSource = value;
                    this.OnPropertyChanged("ImageSource");
                    this.OnPropertyChanged(() => ImageSource);
                }
            }
        }

        public string? SourceResource
        {
            get => this.Storage<WfmMissionAssignmentViewModel>()._sourceResource;
            set
            {
                if (string.Equals(this.SourceResource, value, StringComparison.Ordinal))
                {
                    return;
                }

                var storage = this.Storage<WfmMissionAssignmentViewModel>();
                if (storage._sourceResource != value)
                {
                    storage._sourceResource = value;
                    this.OnPropertyChanged("SourceResource");
                    this.OnPropertyChanged(() => SourceResource);
                }
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Starts from the reset state and copies this appointment in, so the copy gets its own
        /// attendee collection holding the same WfmUserViewModel objects.
        /// </summary>
        public override IAppointment Copy()
        {
            var copiedObject = new WfmMissionAssignmentViewModel();
            copiedObject.CopyFrom(this);
            return copiedObject;
        }

        /// <summary>
        /// For another instance of this class, the storage-backed members and the attendee list are
        /// copied before base.CopyFrom handles the standard appointment data; any other
        /// IAppointment goes straight to the base.
        /// </summary>
        public override void CopyFrom(IAppointment other)
        {
            if (other is WfmMissionAssignmentViewModel temp)
            {
                this.ImageSource = temp.ImageSource;
                this.IsDraggedFromUsers = temp.IsDraggedFromUsers;
                this.SourceResource = temp.SourceResource;
                // Attendees are replaced in place with Clear and AddRange, keeping this object's
                // collection instance so existing bindings to it see the new members.
                this.Attendees.Clear();
                this.Attendees.AddRange(temp.Attendees);
                this.MissionId = temp.MissionId;
                this.Mission = temp.Mission;
            }

            base.CopyFrom(other);
        }

        #endregion

        private object? id;

        private bool? isDeleted;

        private bool? isSnooze;

        private ICollection<LocationType>? locationCollection;

        private object? endReminderTime;

        private object? startReminderTime;

        /// <summary>
        /// These underscore fields are reached as storage._name on the object returned by
        /// Storage&lt;WfmMissionAssignmentViewModel&gt;(); C# allows this because private members
        /// are accessible across instances of the same class.
        /// </summary>
        private object _missionId;

        private MissionType _mission;

        private bool _isDraggedFromUsers;

        private string? _imageSource;

        private string? _sourceResource;

        private ICollection<string>? userId;

        private ICollection<WfmUserType>? users;

        private object? timeStart;

        private object? timeEnd;

        private DateTimeOffset? createdAt;

        private DateTimeOffset? updatedAt;

        private DateTimeOffset? deletedAt;

        private int? orgId;

        private string? createdBy;

        private WfmUserType? createdUser;

        private string? updatedBy;

        private WfmUserType? updatedUser;

        private string? deletedBy;

        private WfmUserType? deletedUser;

        private StoredRecurrenceRuleType? storedRecurrenceRule;

        private OneToTenPriority? priority;

        private TimeSpan duration;

        /// <summary>
        /// PrQrCodecollection and NfcCollection start null and are not set by Reset or the
        /// constructors.
        /// </summary>
        private ICollection<string> prQrCodecollection;

        private ICollection<string> nfcCollection;

        private ObservableCollection<WfmUserViewModel> _attendees;
    }
}
