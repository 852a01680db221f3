/*
 * Wraps a mission assignment or a mission-list assignment as a Telerik ScheduleView appointment so
 * the scheduler can show and edit it. Each constructor copies the source's times, attendees,
 * subject and body, and for mission assignments also the priority, snooze flag and reminder
 * offsets. It then calls SetRecurrence, which rebuilds the recurrence rule and its exception
 * occurrences from the stored pattern. Property values live on the object returned by
 * Storage<AssignmentViewModel>(). Copy and CopyFrom carry the custom fields along with the base
 * appointment data when the scheduler duplicates an appointment.
 */
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using BusinessModules.WfmModule.Helpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.Controls.ScheduleView.ICalendar;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Represents a scheduler appointment that can be stored in Appointments collection.
    /// </summary>
    public class AssignmentViewModel : Appointment
    {
        #region Fields
        /// <summary>
        /// Set by the constructors and by CopyFrom; SetRecurrence reads MissionAssignment first and
        /// falls back to MissionListAssignment.
        /// </summary>
        private MissionAssignmentViewModel _missionAssignment;
        private MissionListAssignmentViewModel _missionListAssignment;

        private bool _isDraggedFromUsers;
        private bool _isReminderOn;
        /// <summary>
        /// Starts as an empty collection, so a new instance has a usable Attendees collection
        /// before any constructor body runs.
        /// </summary>
        private  ObservableCollection<WfmUserViewModel> _attendees = new ObservableCollection<WfmUserViewModel>();
        /// <summary>
        /// Reminder offsets in minutes before Start and End, held as objects and read back with
        /// int.Parse of their text; they stay 0 when no reminder time is loaded.
        /// </summary>
        private object _startReminder = 0;
        private object _endReminder = 0;
        private bool? _isSnooze = false; 

       
        #endregion

        #region Constructor
        
        /// <summary>
        /// Empty constructor used by Copy and by the exception-occurrence factories, which fill it
        /// through CopyFrom or an object initializer.
        /// </summary>
        public AssignmentViewModel()
        {
            
        }
        /// <summary>
        /// Copy constructor: MissionAssignment and MissionListAssignment each get a new view model
        /// built from vm's, while Attendees is a new collection holding the same user objects as
        /// vm's.
        /// </summary>
        public AssignmentViewModel(AssignmentViewModel vm)
        {
            if(vm.MissionAssignment != null)
            MissionAssignment = new MissionAssignmentViewModel(vm.MissionAssignment);

            if (vm.MissionListAssignment != null)
                MissionListAssignment = new MissionListAssignmentViewModel(vm.MissionListAssignment);

            this.TimeMarker = vm.TimeMarker;
            this.Start = vm.Start;
            this.End = vm.End;
            this.Attendees = new ObservableCollection<WfmUserViewModel>(vm.Attendees);
            this.IsAllDayEvent = vm.IsAllDayEvent;
            this.Subject = vm.Subject;
            Body = vm.Body;
            // Reads from the view model built above, so it is null when vm has no mission
            // assignment.
            IsSnooze = MissionAssignment?.IsSnooze;

            // A missing or unparsable reminder time leaves the offset at 0 and IsReminderOn
            // unchanged.
            if (MissionAssignment?.StartReminderTime != null && DateTime.TryParse(MissionAssignment.StartReminderTime.ToString(), out var start_reminder))
            {
                IsReminderOn = true;
                // The whole offset is stored in minutes. For example, a start at 10:00 with a
                // reminder at 08:30 stores 90. A reminder after the start gives a negative value.
                StartReminder = (int)Start.Subtract(start_reminder).TotalMinutes;
            }

            if (MissionAssignment?.EndReminderTime != null && DateTime.TryParse(MissionAssignment.EndReminderTime.ToString(),out var end_reminder))
            {
                IsReminderOn = true;
                // Same rule for the end: an End of 17:00 with a reminder at 16:45 stores 15, and
                // fractional minutes are cut toward zero by the int cast.
                EndReminder = (int)End.Subtract(end_reminder).TotalMinutes;
            }
    
            // Runs last because the exception appointments it builds copy Subject, Attendees and
            // TimeMarker from this instance.
            SetRecurrence();
        }

        /// <summary>
        /// Stores a new MissionAssignmentViewModel built from the argument rather than the argument
        /// itself.
        /// </summary>
        public AssignmentViewModel(MissionAssignmentViewModel missionAssignment)
        {
           
            MissionAssignment = new MissionAssignmentViewModel(missionAssignment);

            TimeMarker = missionAssignment.Priority.PriorityToTimeMarker();

            // Null times leave Start and End at the values the base Appointment starts with.
            if (missionAssignment.StartTime != null)
            {
                Start = (DateTime)missionAssignment.StartTime;
            }

            if (missionAssignment.EndTime != null)
            {
                End = (DateTime)missionAssignment.EndTime;
            }

            // A null Users list gives an empty attendee collection; each user is wrapped in a new
            // WfmUserViewModel.
            Attendees = new ObservableCollection<WfmUserViewModel>(missionAssignment.Users?.Select(u => new WfmUserViewModel(u))  ?? new List<WfmUserViewModel>());
            // A null IsAllDay counts as false, and a missing Mission leaves Subject and Body null.
            IsAllDayEvent = missionAssignment.IsAllDay.GetValueOrDefault();
            Subject = missionAssignment.Mission?.Name;
            Body = missionAssignment.Mission?.Description;
            IsSnooze = missionAssignment.IsSnooze;

            // This has the same conversion to whole minutes as the copy constructor. The guard uses
            // the cloned instance, which is never null here.
            if (MissionAssignment.StartReminderTime != null && DateTime.TryParse(MissionAssignment.StartReminderTime.ToString(), out var start_reminder))
            {
                IsReminderOn = true;
                StartReminder = (int)Start.Subtract(start_reminder).TotalMinutes;
            }

            if (MissionAssignment.EndReminderTime != null && DateTime.TryParse(MissionAssignment.EndReminderTime.ToString(), out var end_reminder))
            {
                IsReminderOn = true;
                EndReminder = (int)End.Subtract(end_reminder).TotalMinutes;
            }

            SetRecurrence();
        }


        /// <summary>
        /// Mission-list variant: no priority, snooze flag or reminder times are read, so TimeMarker
        /// is not assigned, IsSnooze keeps its false default and both reminder offsets stay 0.
        /// </summary>
        public AssignmentViewModel(MissionListAssignmentViewModel missionListAssignment)
        {
            MissionListAssignment = new MissionListAssignmentViewModel(missionListAssignment);

            if (missionListAssignment.StartTime != null)
            {
                Start = (DateTime)missionListAssignment.StartTime;
            }

            if (missionListAssignment.EndTime != null)
            {
                End = (DateTime)missionListAssignment.EndTime;
            }

           
            Attendees = new ObservableCollection<WfmUserViewModel>(missionListAssignment.Users?.Select(u => new WfmUserViewModel(u)) ?? new List<WfmUserViewModel>());
            IsAllDayEvent = missionListAssignment.IsAllDay.GetValueOrDefault();
            Subject = missionListAssignment.MissionList?.Name;
            Body = missionListAssignment.MissionList?.Description;

            // With MissionAssignment null here, SetRecurrence takes its mission-list branch.
            SetRecurrence();
        }

        /// <summary>
        /// Rebuilds RecurrenceRule from the stored pattern text through RecurrencePatternHelper.
        /// The mission-list rule is used only when the mission assignment, its stored rule or its
        /// pattern is null. When neither source has a pattern, RecurrenceRule is left as it was.
        /// </summary>
        private void SetRecurrence()
        {

            var missionAssignmentStoredRecurrenceRule = MissionAssignment?.StoredRecurrenceRule;
            if (missionAssignmentStoredRecurrenceRule != null && missionAssignmentStoredRecurrenceRule.RecurrencePattern != null)
            {
                RecurrencePatternHelper.TryParseRecurrencePattern(MissionAssignment.StoredRecurrenceRule.RecurrencePattern, out var recurrencePattern);

                RecurrenceRule = new RecurrenceRule(recurrencePattern);

                // Each stored exception becomes an ExceptionOccurrence. Its date is the
                // ExceptionDate text run through DateTime.Parse, which throws if the text is not a
                // date, and its appointment is null when the exception has no assignment of its
                // own.
                RecurrenceRule.Exceptions.AddRange(
                    MissionAssignment.StoredRecurrenceRule.ExceptionOccurrence.Select(item => new ExceptionOccurrence
                    {
                        Appointment = CreateMissionAssignmentVm(item),
                        ExceptionDate = DateTime.Parse(item.ExceptionDate.ToString())
                    }));
            }
            else
            {
                var missionListAssignmentStoredRecurrenceRule = MissionListAssignment?.StoredRecurrenceRule;
                if (missionListAssignmentStoredRecurrenceRule != null && missionListAssignmentStoredRecurrenceRule.RecurrencePattern != null)
                {
                    RecurrencePatternHelper.TryParseRecurrencePattern(MissionListAssignment.StoredRecurrenceRule.RecurrencePattern, out var recurrencePattern);

                    RecurrenceRule = new RecurrenceRule(recurrencePattern);

                    RecurrenceRule.Exceptions.AddRange(
                        MissionListAssignment.StoredRecurrenceRule.ExceptionOccurrence.Select(item => new ExceptionOccurrence
                        {
                            Appointment = CreateMissionListAssignmentVm(item),
                            ExceptionDate = DateTime.Parse(item.ExceptionDate.ToString())

                        }));
                }
            }
        }

        /// <summary>
        /// Builds the replacement appointment for one mission-list exception. It shares this
        /// instance's assignment records, Subject, Attendees collection and TimeMarker by
        /// reference, and takes only Start and End from the exception.
        /// </summary>
        private AssignmentViewModel CreateMissionListAssignmentVm(ExceptionOccurrenceMissionListType exception)
        {
            if (exception.MissionListAssignment == null)
            {
                return null;
            }

            return new AssignmentViewModel
                   {
                        MissionAssignment = MissionAssignment,
                        MissionListAssignment = MissionListAssignment,
                        Subject = Subject,
                        Attendees = Attendees,
                        TimeMarker = TimeMarker,
                        Start = DateTime.Parse(exception.MissionListAssignment.StartTime.ToString()),
                        End = DateTime.Parse(exception.MissionListAssignment.EndTime.ToString())
                   };
        }

        /// <summary>
        /// Mission counterpart: TimeMarker comes from the exception's own priority rather than from
        /// this instance, and MissionListAssignment is not carried over.
        /// </summary>
        private AssignmentViewModel CreateMissionAssignmentVm(ExceptionOccurrenceType exception)
        {
            if (exception.MissionAssignment == null)
            {
                return null;
            }

            return new AssignmentViewModel
                   {
                       MissionAssignment = MissionAssignment,
                        Subject = Subject,
                        Attendees = Attendees,
                        TimeMarker = exception.MissionAssignment.Priority.PriorityToTimeMarker(),
                        Start = DateTime.Parse(exception.MissionAssignment.StartTime.ToString()),
                        End = DateTime.Parse(exception.MissionAssignment.EndTime.ToString())

            };
        }

       

        #endregion

        #region Properties 

        // ReSharper disable once ArrangeTypeMemberModifiers

        public MissionAssignmentViewModel MissionAssignment
        {
            // Every property reads and writes through Storage<AssignmentViewModel>(), so edits
            // made through the scheduler's editing copy reach the right instance.
            get { return Storage<AssignmentViewModel>()._missionAssignment; }
            set
            {
                // Equal values return early, and only a new reference is written to the storage
                // object.
                if (Equals(MissionAssignment, value))
                {
                    return;
                }

                var storage = Storage<AssignmentViewModel>();
                if (!ReferenceEquals(storage._missionAssignment, value))
                {
                    storage._missionAssignment = value;

                    // Notifies twice, once by string name and once through the expression
                    // overload.
                    OnPropertyChanged("MissionAssignment");
                    OnPropertyChanged(() => MissionAssignment);
                }
            }
        }


        // ReSharper disable once ArrangeTypeMemberModifiers

        public MissionListAssignmentViewModel MissionListAssignment
        {
            get { return Storage<AssignmentViewModel>()._missionListAssignment; }
            set
            {
                if (Equals(MissionListAssignment, value))
                {
                    return;
                }

                var storage = Storage<AssignmentViewModel>();
                if (!ReferenceEquals(storage._missionListAssignment, value))
                {
                    storage._missionListAssignment = value;

                    OnPropertyChanged("MissionListAssignment");
                    OnPropertyChanged(() => MissionListAssignment);
                }
            }
        }

        public bool IsDraggedFromUsers
        {
            get { return Storage<AssignmentViewModel>()._isDraggedFromUsers; }
            set
            {
                if (IsDraggedFromUsers == value) return;

                var storage = Storage<AssignmentViewModel>();
                if (storage._isDraggedFromUsers != value)
                {
                    storage._isDraggedFromUsers = value;

                    OnPropertyChanged("IsDraggedFromUsers");
                    OnPropertyChanged(() => IsDraggedFromUsers);
                }
            }
        }
        /// <summary>
        /// Replacing the collection raises the expression notification only on a real change. The
        /// string notification below is raised whenever the early Equals check lets the setter
        /// continue.
        /// </summary>
        public ObservableCollection<WfmUserViewModel> Attendees
        {
            get => Storage<AssignmentViewModel>()._attendees;
            set
            {
                if (Equals(Attendees, value)) return;
                var storage = Storage<AssignmentViewModel>();
                if (storage._attendees != value)
                {
                    storage._attendees = value;
                    OnPropertyChanged(() => Attendees);
                }
                
                OnPropertyChanged("Attendees");
            }
        }
 
        /// <summary>
        /// Offset in minutes; the getter parses the stored object's text, so the initial 0 reads
        /// back as 0.
        /// </summary>
        public int StartReminder
        {
            get => int.Parse(Storage<AssignmentViewModel>()._startReminder.ToString());
            set
            {
                if (StartReminder == value) return;
                var storage = Storage<AssignmentViewModel>();
                if (!ReferenceEquals(storage._startReminder, value))
                {
                    storage._startReminder = value;
                    OnPropertyChanged(() => StartReminder);
                }
                
                OnPropertyChanged("StartReminder");
            }
        }

        /// <summary>
        /// Same storage and parsing as StartReminder, measured against End.
        /// </summary>
        public int EndReminder
        {
            get => int.Parse(Storage<AssignmentViewModel>()._endReminder.ToString());
            set
            {
                if (EndReminder == value) return;
                var storage = Storage<AssignmentViewModel>();
                if (!ReferenceEquals(storage._endReminder, value))
                {
                    storage._endReminder = value;
                    OnPropertyChanged(() => EndReminder);
                }
                
                OnPropertyChanged("EndReminder");
            }
        }

        /// <summary>
        /// Nullable: the copy constructor sets null when its source has no mission assignment.
        /// </summary>
        public bool? IsSnooze
        {
            get => Storage<AssignmentViewModel>()._isSnooze;
            set
            {
                if (Equals(IsSnooze, value)) return;
                var storage = Storage<AssignmentViewModel>();
                if (storage._isSnooze != value)
                {
                    storage._isSnooze = value;
                    OnPropertyChanged(() => IsSnooze);
                }
                
                OnPropertyChanged("IsSnooze");
            }
        }

        /// <summary>
        /// Unlike the other properties, this reads and writes the field on this instance instead of
        /// going through Storage&lt;AssignmentViewModel&gt;().
        /// </summary>
        public bool IsReminderOn
        {
            get => _isReminderOn;
            set
            {
                if (_isReminderOn == value) return;
                _isReminderOn = value;
                OnPropertyChanged("IsReminderOn");
                OnPropertyChanged(() => IsReminderOn);
            }
        }

        #endregion

        #region Methods 
        
        ///<inheritdoc/> 
        public override IAppointment Copy()
        {
            // The new appointment starts empty and takes every value from CopyFrom.
            var newAppointment = new AssignmentViewModel();
            newAppointment.CopyFrom(this);
            return newAppointment;
        }

        ///<inheritdoc/> 
        public override void CopyFrom(IAppointment other)
        {
            // Custom fields are copied only when the other appointment is an AssignmentViewModel.
            // The assignment records are shared by reference, and the attendees are moved into
            // this instance's existing collection instead of replacing it.
            if (other is AssignmentViewModel assignmentViewModel)
            {
                this.MissionAssignment = assignmentViewModel.MissionAssignment;
                this.MissionListAssignment = assignmentViewModel.MissionListAssignment;
                this.Attendees.Clear();
                this.Attendees.AddRange(assignmentViewModel.Attendees);
                this.StartReminder = assignmentViewModel.StartReminder;
                this.EndReminder = assignmentViewModel.EndReminder;
                this.IsSnooze = assignmentViewModel.IsSnooze;
            }

            // Runs for any IAppointment, so the base Appointment data is copied even when other is
            // not an AssignmentViewModel.
            base.CopyFrom(other);
        }
        #endregion

    }
}
