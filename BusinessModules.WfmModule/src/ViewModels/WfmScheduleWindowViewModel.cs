/*
 * Backs a Telerik ScheduleView window that shows mission and mission-list assignments as
 * appointments and saves the user's edits through IWfmProxyService. The constructor creates the
 * commands, subscribes to mission and user events and starts Init in the background. Init builds
 * categories, time markers and tick providers, then loads appointments, missions, mission-list
 * assignments, mission lists and users in that order. The create, edit and delete handlers do not
 * save anything at once: they record a status per key in AppointmentsChanged and set
 * IsAppointmentsChanged. The Apply command then walks that record, calls the proxy's add, update
 * or delete method for each key, and drops the keys that succeeded.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.Controls.ScheduleView.ICalendar;
using System.Threading.Tasks;

using BusinessModules.WfmModule.Helpers;

using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;

using Prism.Events;

using Infrastructure.Common.Interfaces.Services;
using BusinessModules.WfmModule.Services;
using Infrastructure.Common.Interfaces;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.Navigation;
#endregion

#region

#endregion

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Most properties raise PropertyChanged only when a different instance or value is assigned,
    /// so assigning the same collection again does not refresh bindings.
    /// </summary>
    public class WfmScheduleWindowViewModel : BaseViewModel
    {

        #region properties

        /// <summary>
        /// Appointments shown in the schedule. The Apply path finds appointments here: by UniqueId
        /// for additions and by assignment Id for updates.
        /// </summary>
        public ObservableCollection<AssignmentViewModel> Appointments
        {
            get => _appointments;
            set
            {
                if (Equals(Appointments, value)) return;
                _appointments = value;
                OnPropertyChanged(() => Appointments);
            }
        }

        private ObservableCollection<AssignmentViewModel> _appointments = new ObservableCollection<AssignmentViewModel>();


        /// <summary>
        /// Changes waiting to be saved. A new appointment is keyed by its UniqueId, and an existing
        /// one by the string form of its mission or mission-list assignment Id. Each key holds the
        /// last status recorded for it.
        /// </summary>
        public Dictionary<string, AppointmentStatus> AppointmentsChanged = new Dictionary<string, AppointmentStatus>();

        /// <summary>
        /// Maps a time marker's name to the priority sent with a new mission assignment. Example: a
        /// marker named High gives OneToTenPriority.Ten. A marker name missing from this table
        /// makes the lookup throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, OneToTenPriority> PriorityDictionary = new Dictionary<string, OneToTenPriority>()
        {
            {"Low", OneToTenPriority.One},
            {"Normal", OneToTenPriority.Five},
            {"High", OneToTenPriority.Ten}
        };

        private bool _isAppointmentsChanged;
        /// <summary>
        /// The create and edit handlers set this to true unconditionally. The delete handler and
        /// Apply recompute it from AppointmentsChanged.Count.
        /// </summary>
        public bool IsAppointmentsChanged
        {
            get => _isAppointmentsChanged;
            set
            {
                if (_isAppointmentsChanged == value)
                {
                    return;
                }
                _isAppointmentsChanged = value;
                OnPropertyChanged(() => IsAppointmentsChanged);
            }
        }

        /// <summary>
        /// Replaced in Init by ScheduleViewHelper.InitCategories.
        /// </summary>
        private CategoryCollection _categories = new CategoryCollection();

        public CategoryCollection Categories
        {
            get => _categories;
            set
            {
                if (Equals(_categories, value))
                {
                    return;
                }
                _categories = value;
                OnPropertyChanged(() => Categories);
            }
        }

        /// <summary>
        /// Filled by Init. The create handler uses its second element as the default marker for a
        /// new appointment.
        /// </summary>
        private TimeMarkerCollection _timeMarkers;
        public TimeMarkerCollection TimeMarkers
        {
            get => _timeMarkers;
            set
            {
                if (Equals(_timeMarkers, value))
                {
                    return;
                }
                _timeMarkers = value;
                OnPropertyChanged(() => TimeMarkers);
            }
        }

        /// <summary>
        /// Runs OnApplyCommandExe. Its can-execute test is false while _applying is set.
        /// </summary>
        private DelegateCommand _applyCommand;
        public DelegateCommand ApplyCommand
        {
            get => _applyCommand;
            set
            {
                if (Equals(_applyCommand, value))
                {
                    return;
                }
                _applyCommand = value;
                OnPropertyChanged(() => ApplyCommand);
            }
        }
        

        /// <summary>
        /// Missions loaded by CreateBasket. The create and edit handlers match an appointment's
        /// Subject against these names to link a mission.
        /// </summary>
        private ObservableCollection<MissionViewModel> _missions = new ObservableCollection<MissionViewModel>();
        public ObservableCollection<MissionViewModel> Missions
        {
            get => _missions;
            set
            {
                if (Equals(Missions, value)) return;
                _missions = value;
                OnPropertyChanged(() => Missions);
            }
        }

        /// <summary>
        /// Replaced by CreateMissionLists during Init.
        /// </summary>
        private ObservableCollection<MissionListViewModel> _missionLists = new ObservableCollection<MissionListViewModel>();
        public ObservableCollection<MissionListViewModel> MissionLists
        {
            get => _missionLists;
            set
            {
                if (Equals(MissionLists, value)) return;
                _missionLists = value;
                OnPropertyChanged(() => MissionLists);
            }
        }

        /// <summary>
        /// Holds the mission-list assignments loaded at start plus those added during Apply.
        /// AssignmentDeleted uses it to tell mission-list keys from mission keys.
        /// </summary>
        private ObservableCollection<MissionListAssignmentViewModel> _missionListAssignments = new ObservableCollection<MissionListAssignmentViewModel>();
        public ObservableCollection<MissionListAssignmentViewModel> MissionListAssignments
        {
            get => _missionListAssignments;
            set
            {
                if (Equals(MissionListAssignments, value)) return;
                _missionListAssignments = value;
                OnPropertyChanged(() => MissionListAssignments);
            }
        }

        /// <summary>
        /// Mission names offered as appointment subjects. CreateBasket rebuilds the list from
        /// Missions, and the mission arrived and deleted events then keep it in step.
        /// </summary>
        private ObservableCollection<string> _subjects = new ObservableCollection<string>();
        public ObservableCollection<string> Subjects
        {
            get => _subjects;
            set
            {
                if (Equals(Subjects, value)) return;
                _subjects = value;
                OnPropertyChanged(() => Subjects);
            }
        }

        /// <summary>
        /// Replaced by CreateWfmUsers. Each user is also wrapped into SelectableWfmUsers.
        /// </summary>
        private ObservableCollection<WfmUserViewModel> _wfmUsers = new ObservableCollection<WfmUserViewModel>();
        public ObservableCollection<WfmUserViewModel> WfmUsers
        {
            get => _wfmUsers;
            set
            {
                if (Equals(WfmUsers, value)) return;
                _wfmUsers = value;
                OnPropertyChanged(() => WfmUsers);
            }
        }

        /// <summary>
        /// Selection wrappers for users. Init fills it from WfmUsers, and the user arrived and
        /// deleted events then change it on the UI thread.
        /// </summary>
        private ObservableCollection<SelectableWfmUserViewModel> _selectableWfmUsers = new ObservableCollection<SelectableWfmUserViewModel>();
        public ObservableCollection<SelectableWfmUserViewModel> SelectableWfmUsers
        {
            get => _selectableWfmUsers;
            set
            {
                if (Equals(SelectableWfmUsers, value)) return;
                _selectableWfmUsers = value;
                OnPropertyChanged(() => SelectableWfmUsers);
            }
        }

        /// <summary>
        /// The edited, created and deleted commands receive the Telerik event args as a plain
        /// object and test their type before use.
        /// </summary>
        private DelegateCommand _appointmentEditedCommand;
        public DelegateCommand AppointmentEditedCommand
        {
            get => _appointmentEditedCommand;
            set
            {
                if (Equals(_appointmentEditedCommand, value))
                {
                    return;
                }
                _appointmentEditedCommand = value;
                OnPropertyChanged(() => AppointmentEditedCommand);
            }
        }

        private DelegateCommand _appointmentCreatedCommand;
        public DelegateCommand AppointmentCreatedCommand
        {
            get => _appointmentCreatedCommand;
            set
            {
                if (Equals(_appointmentCreatedCommand, value))
                {
                    return;
                }
                _appointmentCreatedCommand = value;
                OnPropertyChanged(() => AppointmentCreatedCommand);
            }
        }

        private DelegateCommand _appointmentDeletedCommand;
        public DelegateCommand AppointmentDeletedCommand
        {
            get => _appointmentDeletedCommand;
            set
            {
                if (Equals(_appointmentDeletedCommand, value))
                {
                    return;
                }
                _appointmentDeletedCommand = value;
                OnPropertyChanged(() => AppointmentDeletedCommand);
            }
        }

        private readonly WfmDataProviderService _wfmData;
        private readonly IWfmProxyService _wfmProxy;
        /// <summary>
        /// Holds an exception occurrence whose attendees differ from its series. The
        /// recurrence-rule builders set these fields, and the update methods send the held value as
        /// a separate assignment after the series update succeeds, then clear it.
        /// </summary>
        MissionAssignmentViewModel _exceptionTearOff = null;
        MissionListAssignmentViewModel _exceptionTearOffMissionListAssignment = null;

        #endregion properties
        #region constructors

        /// <summary>
        /// The commands exist before Init starts, so bindings can use them at once. Init is not
        /// awaited, so the collections fill in after the constructor has returned.
        /// </summary>
        public WfmScheduleWindowViewModel(IWfmProxyService proxy, WfmDataProviderService data)
        {
            _wfmProxy = proxy;
            _wfmData = data;

            ApplyCommand = new DelegateCommand(OnApplyCommandExe, _ => !_applying);
            AppointmentEditedCommand = new DelegateCommand(OnAppointmentEditedCommandExecuted);
            AppointmentCreatedCommand = new DelegateCommand(OnAppointmentCreatedCommandExecuted);
            AppointmentDeletedCommand = new DelegateCommand(OnAppointmentDeletedCommandExecuted);
            FilterPanelShownCommand = new DelegateCommand(OnFilterPanelShownCommand);
            SettingsPanelShownCommand = new DelegateCommand(OnSettingsPanelShownCommand);

            // The mission event handlers use Prism's default thread option, so they run on the
            // publisher's thread.
            EventService.GetEvent<WfmMissionArrived>().Subscribe(AddNewSubject);
            EventService.GetEvent<WfmMissionDeleted>().Subscribe(DeleteSubject);
            // These handlers change SelectableWfmUsers, which backs a view, so they run on the UI thread.
            EventService.GetEvent<WfmUserArrived>().Subscribe(OnWfmUserArrived, ThreadOption.UIThread);
            EventService.GetEvent<WfmUserDeleted>().Subscribe(OnWfmUserRemoved, ThreadOption.UIThread);

            Infrastructure.Common.Extensions.TaskExtensions.RunInBackground(Init());
        }

        /// <summary>
        /// Removes the first Subjects entry equal to the mission's name. A name that is not present
        /// leaves the list unchanged.
        /// </summary>
        private void DeleteSubject(IMissionType obj)
        {
            _ = Subjects.Remove(obj.Name);
            LoggerHelper.Trace("subject removed " + obj.Name, "DeleteSubject");
        }

        /// <summary>
        /// Ignores a null user and otherwise appends a new wrapper.
        /// </summary>
        private void OnWfmUserArrived(IWfmUserType wfmUser)
        {
            if (wfmUser != null)
            {
                SelectableWfmUsers.Add(new SelectableWfmUserViewModel(wfmUser));
            }
        }

        /// <summary>
        /// The event carries the user, not its wrapper, so the wrapper is matched by Id. Only the
        /// first match is removed.
        /// </summary>
        private void OnWfmUserRemoved(IWfmUserType wfmUser)
        {
            if (wfmUser != null)
            {
                SelectableWfmUserViewModel item = SelectableWfmUsers.FirstOrDefault(u => u.Id.Equals(wfmUser.Id));
                if (item != null)
                {
                    _ = SelectableWfmUsers.Remove(item);
                }
            }
        }

        /// <summary>
        /// New mission names go to the front of Subjects, ahead of the names loaded at start.
        /// </summary>
        private void AddNewSubject(IMissionType newMission)
        {
            Subjects.Insert(0, newMission.Name);
            LoggerHelper.Trace("new task added to the Subjects list", "AddNewSubject");
        }

        #endregion constructors

        private bool _filterPanelShown;
        public bool IsFilterPanelShown
        {
            get => _filterPanelShown;
            set
            {
                if (_filterPanelShown == value)
                {
                    return;
                }
                _filterPanelShown = value;
                OnPropertyChanged(() => IsFilterPanelShown);
            }
        }

        private bool _settingsPanelShown = false;
        public bool IsSettingsPanelShown
        {
            get => _settingsPanelShown;
            set
            {
                if (_settingsPanelShown == value)
                {
                    return;
                }
                _settingsPanelShown = value;
                OnPropertyChanged(() => IsSettingsPanelShown);
            }
        }

        public DelegateCommand FilterPanelShownCommand
        {
            get => _filterPanelShownCommand;
            set
            {
                if (Equals(_filterPanelShownCommand, value))
                {
                    return;
                }
                _filterPanelShownCommand = value;
                OnPropertyChanged(() => FilterPanelShownCommand);
            }
        }


        public DelegateCommand SettingsPanelShownCommand
        {
            get => _settingsPanelShownCommand;
            set
            {
                if (Equals(_settingsPanelShownCommand, value))
                {
                    return;
                }
                _settingsPanelShownCommand = value;
                OnPropertyChanged(() => SettingsPanelShownCommand);
            }
        }

        /// <summary>
        /// Toggles the filter panel and closes the settings panel when the filter panel opens, so
        /// at most one panel shows. Example: with settings open and filter closed, this command
        /// leaves filter open and settings closed.
        /// </summary>
        private void OnFilterPanelShownCommand(object obj)
        {
            IsFilterPanelShown = !IsFilterPanelShown;
            if (IsFilterPanelShown && IsSettingsPanelShown)
            {
                IsSettingsPanelShown = false;
            }
        }

        /// <summary>
        /// Mirror of OnFilterPanelShownCommand: opening settings closes the filter panel, while
        /// closing settings leaves the filter panel as it is.
        /// </summary>
        private void OnSettingsPanelShownCommand(object obj)
        {
            IsSettingsPanelShown = !IsSettingsPanelShown;
            if (IsSettingsPanelShown && IsFilterPanelShown)
            {
                IsFilterPanelShown = false;
            }
        }

        DelegateCommand _filterPanelShownCommand;
        DelegateCommand _settingsPanelShownCommand;
        #region initialize
        /// <summary>
        /// Sets up the fixed schedule parts first, then awaits each load in turn. An exception from
        /// one step propagates through its await, so the later steps do not run.
        /// </summary>
        private async Task Init()
        {
            Categories = ScheduleViewHelper.InitCategories();
            TimeMarkers = ScheduleViewHelper.InitTimeMarkers();
            MajorTickProviders = ScheduleViewHelper.InitMajorTickProviders();
            MinorTickProviders = ScheduleViewHelper.InitMinorTickProviders();

            await CreateAppointments();
            await CreateBasket();
            await CreateMissionListAssignments();
            await CreateMissionLists();
            await CreateWfmUsers();
        }

        /// <summary>
        /// Subjects is rebuilt from the loaded mission names in the same order as Missions.
        /// </summary>
        private async Task CreateBasket()
        {
            Missions = await _wfmData.GetAllWfmMissions();
            Subjects = new ObservableCollection<string>(Missions.Select(m => m.Name));
        }

        /// <summary>
        /// Reads from the proxy directly rather than from the data provider, and a null result adds
        /// nothing. The Select is lazy, so the view models are built inside the UI-thread callback
        /// when AddRange enumerates them.
        /// </summary>
        private async Task CreateMissionListAssignments()
        {
            var missionListAssignments = await _wfmProxy.GetAllMissionListAssignmentsLight();
            if (missionListAssignments != null)
            {
                var newMissionListAssignments = missionListAssignments.Select(t => new MissionListAssignmentViewModel(t));
                OnUiThread(() => MissionListAssignments.AddRange(newMissionListAssignments));
            }
        }

        private async Task CreateMissionLists()
        {
            MissionLists = await _wfmData.GetAllWfmMissionLists();
        }

        /// <summary>
        /// Appends the wrappers to the existing SelectableWfmUsers rather than replacing that
        /// collection.
        /// </summary>
        private async Task CreateWfmUsers()
        {
            WfmUsers = await _wfmData.GetAllWfmUser();
            SelectableWfmUsers.AddRange(WfmUsers.Select(u => new SelectableWfmUserViewModel(u)));
        }

        private async Task CreateAppointments()
        {
            Appointments = await _wfmData.GetAllWfmAssignments();
        }

        #endregion initialize

        #region  app commands Handlers

        /// <summary>
        /// For an AssignmentViewModel that has neither assignment kind attached, attaches a new
        /// mission assignment when its Subject names a known mission. The appointment gets the
        /// default marker if it has none, and it is recorded as Added under its UniqueId.
        /// IsAppointmentsChanged becomes true even for args of another type.
        /// </summary>
        private void OnAppointmentCreatedCommandExecuted(object obj)
        {
            if (obj is AppointmentCreatedEventArgs e)
            {
                IAppointment createdAppointment = e.CreatedAppointment;

                if (createdAppointment is AssignmentViewModel assignment)
                {
                    if (assignment.MissionAssignment == null && assignment.MissionListAssignment == null)
                    {
                        var mission = Missions.FirstOrDefault(m => m.Name.Equals(assignment.Subject));
                        if (mission != null)
                        {
                            assignment.MissionAssignment = new MissionAssignmentViewModel
                            {
                                MissionId = mission.Id,
                                Mission = new Infrastructure.Common.Interfaces.WFM.MissionType { Id = mission.Id, Name = mission.Name},
                            };
                        }
                    }

                    if (assignment.TimeMarker == null)
                    {
                        // Requires TimeMarkers to hold at least two markers, or ElementAt throws.
                        assignment.TimeMarker = TimeMarkers.ElementAt(1);
                    }
                    // Add throws if this UniqueId is already a key.
                    AppointmentsChanged.Add(assignment.UniqueId, AppointmentStatus.Added);

                }
            }
            IsAppointmentsChanged = true;
        }

        /// <summary>
        /// An appointment with no saved Id only has an Added entry under its UniqueId, so removing
        /// that entry cancels the addition. Example: creating and then deleting an appointment
        /// before Apply leaves nothing pending, and IsAppointmentsChanged becomes false if nothing
        /// else changed. A saved appointment is recorded as Deleted.
        /// </summary>
        private void OnAppointmentDeletedCommandExecuted(object obj)
        {
            if (obj is AppointmentDeletedEventArgs e && e.Appointment is AssignmentViewModel deAssignment)
            {
                var identify = deAssignment.MissionAssignment?.Id?.ToString() ?? deAssignment.MissionListAssignment?.Id?.ToString();
                if (identify == null)
                {
                    AppointmentsChanged.Remove(deAssignment.UniqueId);
                }
                else if (!AppointmentsChanged.ContainsKey(identify))
                {
                    AppointmentsChanged.Add(identify, AppointmentStatus.Deleted);
                }
                else
                {
                    // Replacing an earlier status such as Updated with Deleted means Apply sends
                    // only the delete.
                    AppointmentsChanged.Remove(identify);
                    AppointmentsChanged.Add(identify, AppointmentStatus.Deleted);
                }
            }
            IsAppointmentsChanged = AppointmentsChanged.Count > 0;
        }

        /// <summary>
        /// Records Updated only for an appointment with a saved Id, and only when its key has no
        /// status yet, so an existing Deleted status is kept. For a mission assignment, it re-links
        /// the mission when the subject now names a different one. It also fills the newest
        /// recurrence exception from the series when that exception has no StartTime.
        /// </summary>
        private void OnAppointmentEditedCommandExecuted(object obj)
        {
            if (obj is AppointmentEditedEventArgs e)
            {
                var newAppointment = e.Appointment;
                if (newAppointment is AssignmentViewModel assignment)
                {
                    var identify = assignment.MissionAssignment?.Id?.ToString() ?? assignment.MissionListAssignment?.Id?.ToString();
                    if (identify != null && !AppointmentsChanged.ContainsKey(identify))
                    {
                        AppointmentsChanged.Add(identify, AppointmentStatus.Updated);
                    }

                    var missionAssignment = assignment.MissionAssignment;
                    if (missionAssignment != null)
                    {
                        var mission = Missions.FirstOrDefault(m => m.Name.Equals(assignment.Subject));
                        if (mission != null)
                        {
                            // Example: if the subject changes from mission A's name to mission
                            // B's, MissionId becomes B's Id and Mission becomes a new MissionType
                            // with B's Id and name.
                            if (missionAssignment.MissionId == null || !mission.Id.Equals(missionAssignment.MissionId))
                            {
                                missionAssignment.MissionId = mission.Id;
                                missionAssignment.Mission = new Infrastructure.Common.Interfaces.WFM.MissionType
                                {
                                    Id = mission.Id,
                                    Name = mission.Name
                                };
                            }
                        }

                        if (assignment.RecurrenceRule is RecurrenceRule rule && rule.Exceptions.Any())
                        {
                            // Only the last exception in the list is examined. The StartTime null
                            // test means it is filled once, and later edits do not overwrite it.
                            var exceptionOccurrence = rule.Exceptions.Last().Appointment;
                            if (exceptionOccurrence is AssignmentViewModel eAssignment &&
                                eAssignment.MissionAssignment is MissionAssignmentViewModel exMissionAssignment &&
                                exMissionAssignment.StartTime == null)
                            {
                                exMissionAssignment.StartTime = assignment.Start;
                                exMissionAssignment.EndTime = assignment.End;
                                exMissionAssignment.Priority = WfmHelper.TimeMarkerToPriority((TimeMarker)assignment.TimeMarker);
                                exMissionAssignment.UserId = new List<string>(assignment.Attendees.Select(emploey => emploey.UserId));
                            }
                        }
                    }
                }
            }
            IsAppointmentsChanged = true;
        }

        /// <summary>
        /// Set for the duration of OnApplyCommandExe and read by ApplyCommand's can-execute test.
        /// </summary>
        bool _applying;
        /// <summary>
        /// Saves each pending key in turn, awaiting one proxy call before starting the next. As an
        /// async void command handler it returns nothing to the caller, so its exceptions are not
        /// passed back to the code that invoked it.
        /// </summary>
        private async void OnApplyCommandExe(object obj)
        {
            _applying = true;
            List<string> successList = new List<string>();
            // The loop runs over a copy, because the appointment handlers may change the dictionary
            // while a save is awaited. Saved keys are only collected here, not removed.
            var pending = AppointmentsChanged.ToList();
            foreach (KeyValuePair<string, AppointmentStatus> app in pending)
            {
                switch (app.Value)
                {
                    case AppointmentStatus.Added:
                        await AssignmentAdded(app, successList);
                        break;
                    case AppointmentStatus.Updated:
                        await AssignmentUpdated(app, successList);
                        break;
                    case AppointmentStatus.Deleted:
                        await AssignmentDeleted(app, successList);
                        break;
                }
            }

            // Only keys that succeeded are dropped, so any failure leaves IsAppointmentsChanged
            // true. A key is dropped only while it holds the status that was saved, so a change
            // made during the save (an updated appointment deleted) stays pending.
            foreach (KeyValuePair<string, AppointmentStatus> app in pending.Where(p => successList.Contains(p.Key)))
            {
                ((ICollection<KeyValuePair<string, AppointmentStatus>>)AppointmentsChanged).Remove(app);
            }
            IsAppointmentsChanged = AppointmentsChanged.Count > 0;

            // The success message shows when at least one key was saved, even if others failed.
            if (successList.Count > 0)
            {
                UserInteractionHelper.NotifyUser("The changes have been saved", LocalizeMarkupExtension.Localize<string>("ScheduleTitle", "", ""), UserNotifyIcon.Success);
            }
            _applying = false;
        }

        /// <summary>
        /// Finds the new appointment by the UniqueId that the create handler used as key. It sends
        /// the mission assignment if there is one, otherwise the mission-list assignment. If no
        /// appointment matches, nothing is sent and the key is not marked as saved.
        /// </summary>
        private async Task AssignmentAdded(KeyValuePair<string, AppointmentStatus> app, List<string> successList)
        {
            var assignment = Appointments.FirstOrDefault(a => a.UniqueId == app.Key);

            var missionAssignment = assignment?.MissionAssignment;
            if (missionAssignment != null)
            {
                await MissionAssignmentAdded(app, successList, missionAssignment, assignment);
            }
            else
            {
                var missionListAssignment = assignment?.MissionListAssignment;
                if (missionListAssignment != null)
                {
                    await MissionListAssignmentAdded(app, successList, missionListAssignment, assignment);
                }
            }
        }

        /// <summary>
        /// Copies the schedule values onto the mission-list assignment before sending it. On
        /// success it stores the server Id, adds the assignment to MissionListAssignments so that a
        /// later delete finds it by Id, and marks the key saved. A null result removes the
        /// appointment from the schedule instead.
        /// </summary>
        private async Task MissionListAssignmentAdded(KeyValuePair<string, AppointmentStatus> app, List<string> successList, MissionListAssignmentViewModel missionListAssignment, AssignmentViewModel assignmentViewModel)
        {
            missionListAssignment.StoredRecurrenceRule = SetMissionListAssignmentRecurrenceRule(assignmentViewModel);
            missionListAssignment.UserId = new List<string>(assignmentViewModel.Attendees.Select(emploey => emploey.UserId));
            missionListAssignment.StartTime = assignmentViewModel.Start;
            missionListAssignment.EndTime = assignmentViewModel.End;
            missionListAssignment.IsAllDay = assignmentViewModel.IsAllDayEvent;
            var newMissionListAssignment = await _wfmProxy.AddMissionListAssignment(missionListAssignment);
            if (newMissionListAssignment != null)
            {
                missionListAssignment.Id = newMissionListAssignment.Id;
                MissionListAssignments.Add(missionListAssignment);
                successList.Add(app.Key);
            }
            else
            {
                Appointments.Remove(assignmentViewModel);
            }
        }

        /// <summary>
        /// Works like the mission-list variant but also sets priority and reminders. Reminder
        /// fields are copied only when the reminder is on; otherwise they keep their earlier
        /// values. On success only the Id is stored locally.
        /// </summary>
        private async Task MissionAssignmentAdded(KeyValuePair<string, AppointmentStatus> app, List<string> successList, MissionAssignmentViewModel missionAssignment, AssignmentViewModel assignmentViewModel)
        {
            missionAssignment.StoredRecurrenceRule = SetRecurrenceRule(assignmentViewModel);
            missionAssignment.StartTime = assignmentViewModel.Start;
            missionAssignment.EndTime = assignmentViewModel.End;
            // Example: no marker gives Five, and a marker named Low gives One.
            missionAssignment.Priority = assignmentViewModel.TimeMarker == null ? OneToTenPriority.Five : PriorityDictionary[assignmentViewModel.TimeMarker.TimeMarkerName];
            missionAssignment.UserId = new List<string>(assignmentViewModel.Attendees.Select(emploey => emploey.UserId));
            missionAssignment.IsAllDay = assignmentViewModel.IsAllDayEvent;
            if (assignmentViewModel.IsReminderOn)
            {
                missionAssignment.EndReminderTime = assignmentViewModel.EndReminder;
                missionAssignment.StartReminderTime = assignmentViewModel.StartReminder;
                missionAssignment.IsSnooze = assignmentViewModel.IsSnooze;
            }
            var newMissionAssignment = await _wfmProxy.AddMissionAssignment(missionAssignment);
            if (newMissionAssignment != null)
            {
                missionAssignment.Id = newMissionAssignment.Id;
                successList.Add(app.Key);
            }
            else
            {
                Appointments.Remove(assignmentViewModel);
            }
        }

        /// <summary>
        /// Matches the key against the string form of each appointment's mission assignment Id or
        /// mission-list assignment Id. When both kinds are attached, the mission assignment is
        /// sent.
        /// </summary>
        private async Task AssignmentUpdated(KeyValuePair<string, AppointmentStatus> app, List<string> successList)
        {
            var assignment = Appointments.FirstOrDefault(a => a.MissionAssignment?.Id.ToString() == app.Key || a.MissionListAssignment?.Id.ToString() == app.Key);

            var missionAssignment = assignment?.MissionAssignment;
            if (missionAssignment != null)
            {
                await MissionAssignmentUpdated(app, successList, missionAssignment, assignment);
            }
            else
            {
                var missionListAssignment = assignment?.MissionListAssignment;
                if (missionListAssignment != null)
                {
                    await MissionListAssignmentUpdated(app, successList, missionListAssignment, assignment);
                }
            }
        }

        /// <summary>
        /// The rule builder called here may set _exceptionTearOffMissionListAssignment. After a
        /// successful update, that held occurrence is sent as a new assignment, added locally and
        /// passed to the data provider. The held value is cleared whether or not that add
        /// succeeded. A failed update adds nothing to successList, so the key stays pending.
        /// </summary>
        private async Task MissionListAssignmentUpdated(KeyValuePair<string, AppointmentStatus> app, List<string> successList, MissionListAssignmentViewModel missionListAssignment, AssignmentViewModel assignmentViewModel)
        {
            missionListAssignment.UserId = new List<string>(assignmentViewModel.Attendees.Select(emploey => emploey.UserId));
            missionListAssignment.StoredRecurrenceRule = SetMissionListAssignmentRecurrenceRule(assignmentViewModel);
            missionListAssignment.StartTime = assignmentViewModel.Start;
            missionListAssignment.EndTime = assignmentViewModel.End;
            missionListAssignment.IsAllDay = assignmentViewModel.IsAllDayEvent;
            var updatedRes = await _wfmProxy.UpdateMissionListAssignment(missionListAssignment);
            if (updatedRes != null)
            {
                successList.Add(app.Key);
                if (_exceptionTearOffMissionListAssignment != null)
                {
                    var newMissionListAssignment = await _wfmProxy.AddMissionListAssignment(_exceptionTearOffMissionListAssignment);
                    if (newMissionListAssignment != null)
                    {
                        MissionListAssignments.Add(new MissionListAssignmentViewModel(newMissionListAssignment));
                        _wfmData.OnProxyWfmNewMissionListAssignmentAdded(newMissionListAssignment);
                    }
                    _exceptionTearOffMissionListAssignment = null;
                }
            }
        }

        /// <summary>
        /// Works like MissionListAssignmentUpdated, but the priority comes from
        /// WfmHelper.TimeMarkerToPriority rather than PriorityDictionary. The torn-off occurrence
        /// is passed only to the data provider, not to a local collection.
        /// </summary>
        private async Task MissionAssignmentUpdated(KeyValuePair<string, AppointmentStatus> app, List<string> successList, MissionAssignmentViewModel missionAssignment, AssignmentViewModel assignmentViewModel)
        {
            missionAssignment.UserId = new List<string>(assignmentViewModel.Attendees.Select(emploey => emploey.UserId));
            missionAssignment.StoredRecurrenceRule = SetRecurrenceRule(assignmentViewModel);
            missionAssignment.StartTime = assignmentViewModel.Start;
            missionAssignment.EndTime = assignmentViewModel.End;
            missionAssignment.IsAllDay = assignmentViewModel.IsAllDayEvent;
            missionAssignment.Priority = WfmHelper.TimeMarkerToPriority((TimeMarker)assignmentViewModel.TimeMarker);
            if (assignmentViewModel.IsReminderOn)
            {
                missionAssignment.EndReminderTime = assignmentViewModel.EndReminder;
                missionAssignment.StartReminderTime = assignmentViewModel.StartReminder;
                missionAssignment.IsSnooze = assignmentViewModel.IsSnooze;
            }
            var updatedRes = await _wfmProxy.UpdateMissionAssignment(missionAssignment, missionAssignment.Id);
            if (updatedRes != null)
            {
                successList.Add(app.Key);
                if (_exceptionTearOff != null)
                {
                    var newMissionAssignment = await _wfmProxy.AddMissionAssignment(_exceptionTearOff);
                    if (newMissionAssignment != null)
                    {
                        _wfmData.OnProxyWfmNewMissionAssignmentAdded(newMissionAssignment);
                    }
                    _exceptionTearOff = null;
                }
            }
        }

        /// <summary>
        /// A key matching the Id of a known mission-list assignment is deleted as a mission-list
        /// assignment; any other key is sent as a mission assignment Id. A null result leaves the
        /// key pending.
        /// </summary>
        private async Task AssignmentDeleted(KeyValuePair<string, AppointmentStatus> app, List<string> successList)
        {
            var missionListAssignment = MissionListAssignments.FirstOrDefault(m => m.Id.ToString() == app.Key);
            if (missionListAssignment != null)
            {
                var del = await _wfmProxy.DeleteMissionListAssignment(missionListAssignment);
                if (del != null)
                {
                    successList.Add(app.Key);
                }
            }
            else
            {
                var del = await _wfmProxy.DeleteMissionAssignment(app.Key);
                if (del != null)
                {
                    successList.Add(app.Key);
                }
            }
        }


        /// <summary>
        /// Converts the appointment's Telerik rule to the stored form: the pattern as a string plus
        /// one entry per exception date. When an exception's mission assignment has the same
        /// attendees as the series, that exception is saved with its own start, end and priority.
        /// Otherwise the exception is taken out of the series: its assignment is held, its
        /// appointment is cleared, and the stored entry keeps only the date. Returns null when
        /// there is no rule.
        /// </summary>
        private StoredRecurrenceRuleType SetRecurrenceRule(AssignmentViewModel vm)
        {
            IRecurrenceRule vmRule = vm.RecurrenceRule;
            if (vmRule == null) return null;

            var rule = new StoredRecurrenceRuleType
            {
                RecurrencePattern = RecurrencePatternHelper.RecurrencePatternToString(vmRule.Pattern),
                ExceptionOccurrence = new List<ExceptionOccurrenceType>()
            };

            foreach (IExceptionOccurrence ex in vmRule.Exceptions)
            {

                MissionAssignmentOutputType exMissionAssignment = null;
                if (ex.Appointment is AssignmentViewModel exAssignment && exAssignment.MissionAssignment is MissionAssignmentViewModel assignment)
                {
                    // SequenceEqual compares attendees in order, so the same people listed in
                    // another order also count as different.
                    if (!exAssignment.Attendees.SequenceEqual(vm.Attendees))
                    {
                        // Only one value can be held, so when several exceptions differ, the last
                        // one replaces the earlier ones.
                        _exceptionTearOff = assignment;
                        ex.Appointment = null;
                    }
                    else
                    {
                        exMissionAssignment = new MissionAssignmentOutputType
                        {
                            StartTime = ex.Appointment.Start,
                            EndTime = ex.Appointment.End,
                            Priority = WfmHelper.TimeMarkerToPriority((TimeMarker)((AppointmentBase)ex.Appointment).TimeMarker),
                        };
                    }
                }
                // An exception that is not a matching mission appointment is stored with its date
                // and a null assignment.
                rule.ExceptionOccurrence.Add(new ExceptionOccurrenceType
                {
                    ExceptionDate = ex.ExceptionDate,
                    MissionAssignment = exMissionAssignment
                });
            }

            return rule;
        }

        /// <summary>
        /// Mission-list counterpart of SetRecurrenceRule. Exceptions store only start and end,
        /// without priority, and a differing exception is held in
        /// _exceptionTearOffMissionListAssignment.
        /// </summary>
        private StoredRecurrenceRuleMissionListType SetMissionListAssignmentRecurrenceRule(AssignmentViewModel vm)
        {
            IRecurrenceRule vmRule = vm.RecurrenceRule;
            if (vmRule == null) return null;

            var rule = new StoredRecurrenceRuleMissionListType
            {
                RecurrencePattern = RecurrencePatternHelper.RecurrencePatternToString(vmRule.Pattern),
                ExceptionOccurrence = new List<ExceptionOccurrenceMissionListType>()
            };

            foreach (IExceptionOccurrence ex in vmRule.Exceptions)
            {
                MissionListAssignmentOutputType exMissionListAssignment = null;
                if (ex.Appointment is AssignmentViewModel exAssignment && exAssignment.MissionListAssignment is MissionListAssignmentViewModel assignment)
                {
                    if (!exAssignment.Attendees.SequenceEqual(vm.Attendees))
                    {
                        _exceptionTearOffMissionListAssignment = assignment;
                        ex.Appointment = null;
                    }
                    else
                    {
                        exMissionListAssignment = new MissionListAssignmentOutputType
                        {
                            StartTime = ex.Appointment.Start,
                            EndTime = ex.Appointment.End,
                        };
                    }
                }
                rule.ExceptionOccurrence.Add(new ExceptionOccurrenceMissionListType
                {
                    ExceptionDate = ex.ExceptionDate,
                    MissionListAssignment = exMissionListAssignment
                });
            }

            return rule;
        }

        #endregion commands handlers

        /// <summary>
        /// Each read hands the view a new delegate to Filter.
        /// </summary>
        public Func<object, string, bool> FilterProperty { get => new Func<object, string, bool>(Filter); }

        /// <summary>
        /// Keeps a mission, user or mission list when its name contains the text, ignoring case, or
        /// when the text is empty or whitespace. Example: "rep" keeps "Weekly Report". Any other
        /// item type is filtered out.
        /// </summary>
        private bool Filter(object item, string text)
        {
            if (item is MissionViewModel mission)
                return mission.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                       || string.IsNullOrWhiteSpace(text);

            if (item is WfmUserViewModel user)
                return user.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                       || string.IsNullOrWhiteSpace(text);

            if (item is MissionListViewModel missionList)
                return missionList.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                       || string.IsNullOrWhiteSpace(text);

            return false;
        }

        /// <summary>
        /// Set by Init from ScheduleViewHelper as the tick providers for the schedule's time ruler.
        /// </summary>
        public ObservableCollection<ITickProvider> MinorTickProviders
        {
            get => _minorTickProviders;
            set
            {
                if (Equals(MinorTickProviders, value)) return;
                _minorTickProviders = value;
                OnPropertyChanged(() => MinorTickProviders);
            }
        }

        public ObservableCollection<ITickProvider> MajorTickProviders
        {
            get => _majorTickProviders;
            set
            {
                if (Equals(MajorTickProviders, value)) return;
                _majorTickProviders = value;
                OnPropertyChanged(() => MajorTickProviders);
            }
        }

        private ObservableCollection<ITickProvider> _majorTickProviders;
        private ObservableCollection<ITickProvider> _minorTickProviders;
        /// <summary>
        /// Unsubscribes all four event handlers so the event aggregator stops calling this
        /// instance, then clears the main collections before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.EventService.GetEvent<WfmMissionArrived>().Unsubscribe(AddNewSubject);
            base.EventService.GetEvent<WfmUserArrived>().Unsubscribe(OnWfmUserArrived);
            base.EventService.GetEvent<WfmUserDeleted>().Unsubscribe(OnWfmUserRemoved);
            base.EventService.GetEvent<WfmMissionDeleted>().Unsubscribe(DeleteSubject);

            Appointments = null;
            WfmUsers = null;
            Missions = null;
            TimeMarkers = null;

            base.Dispose(disposing);
        }
    }
}
