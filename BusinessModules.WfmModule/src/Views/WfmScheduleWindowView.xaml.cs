/*
 * Code-behind for the schedule window. It filters the appointments by the users and priorities
 * ticked in the side panel, and it keeps a snapshot of each assignment before its first unsaved
 * edit or delete so that discarding changes on close can put the originals back. It also restores
 * the schedule view's display settings from the dispatcher's stored details on load and writes
 * them back on unload. The remaining handlers are small UI helpers for the appointment dialog, the
 * tabs and the auto-complete boxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.UIControls;
using Infrastructure.Localization;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmScheduleWindowView
    {
        /// <summary>
        /// Set only while CheckBoxUser_OnUnchecked clears the select-all box itself. If that box's
        /// Unchecked event reaches the same handler, this flag stops it from deselecting every
        /// user.
        /// </summary>
        private bool _isSelectAllPressedByOther;

        /// <summary>
        /// Users currently ticked in the filter panel. FilterByUserAndPriority reads this list, and
        /// an empty list means no user filter.
        /// </summary>
        public List<WfmUserViewModel> Users { get; set; } = new List<WfmUserViewModel>();
        /// <summary>
        /// Ticked priorities. An empty list means no priority filter.
        /// </summary>
        public List<ITimeMarker> Priorities { get; set; } = new List<ITimeMarker>();

        /// <summary>
        /// Resolved from the service locator when the view is constructed. Its stored
        /// ScheduleSettings are read on load and replaced on unload.
        /// </summary>
        private readonly IDispatcherInformationService _dispatchInfo =
            ServiceLocator.Current.GetInstance<IDispatcherInformationService>();

        /// <summary>
        /// Snapshots of assignments with an id, one per id, taken before an edit or delete. The
        /// close handler uses them to restore updated or deleted items when changes are discarded.
        /// </summary>
        private readonly List<AssignmentViewModel> _itemsBeforeChange = new List<AssignmentViewModel>();

        public WfmScheduleWindowView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clicking into the box calls Populate with the current search text, so the suggestion
        /// list opens without typing. It does nothing if the list is already open.
        /// </summary>
        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoCompleteBox && !autoCompleteBox.IsDropDownOpen)
            {
                autoCompleteBox.Populate(autoCompleteBox.SearchText);
            }
        }

        /// <summary>
        /// Same as the mouse-down handler, but on keyboard or programmatic focus.
        /// </summary>
        private void AutoCompleteBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoComplete && !autoComplete.IsDropDownOpen)
            {
                autoComplete.Populate(autoComplete.SearchText);
            }
        }

        /// <summary>
        /// Runs before an appointment is edited so that its pre-edit state can be restored if the
        /// changes are later discarded.
        /// </summary>
        private void RadScheduleView_OnAppointmentEditing(object sender, AppointmentEditingEventArgs e)
        {
            if (e.Appointment is AssignmentViewModel assignmentViewModel)
            {
                // The id comes from the mission assignment, or else from the mission-list
                // assignment. New, unsaved appointments have neither, so they get no snapshot; the
                // close handler removes them instead.
                var id = assignmentViewModel.MissionAssignment?.Id ??
                         assignmentViewModel.MissionListAssignment?.Id;

                if (id != null)
                {
                    // Looks up an existing snapshot by matching the id against either kind of
                    // assignment, the same match the close handler uses.
                    var alreadyEdited = _itemsBeforeChange.FirstOrDefault(item =>
                        item.MissionAssignment != null && item.MissionAssignment.Id.Equals(id) ||
                        item.MissionListAssignment != null && item.MissionListAssignment.Id.Equals(id));

                    // Only one snapshot is kept per id: while the id's change is still unsaved, the
                    // older one, taken before the first edit, is kept, so it does not contain any of
                    // the later edits. After a save the next edit takes a new one.
                    if (alreadyEdited != null)
                    {
                        _itemsBeforeChange.Remove(alreadyEdited);
                        _itemsBeforeChange.Add(IsChangePending(id) ? alreadyEdited : new AssignmentViewModel(assignmentViewModel));
                    }
                    else
                    {
                        _itemsBeforeChange.Add(new AssignmentViewModel(assignmentViewModel));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same snapshot rule as editing, so a deleted assignment can be added back if
        /// the changes are discarded.
        /// </summary>
        private void RadScheduleView_OnAppointmentDeleting(object sender, AppointmentDeletingEventArgs e)
        {
            if (e.Appointment is AssignmentViewModel assignmentViewModel)
            {
                var id = assignmentViewModel.MissionAssignment?.Id ??
                         assignmentViewModel.MissionListAssignment?.Id;

                if (id != null)
                {
                    var alreadyEdited = _itemsBeforeChange.FirstOrDefault(item =>
                        item.MissionAssignment != null && item.MissionAssignment.Id.Equals(id) ||
                        item.MissionListAssignment != null && item.MissionListAssignment.Id.Equals(id));

                    if (alreadyEdited != null)
                    {
                        _itemsBeforeChange.Remove(alreadyEdited);
                        _itemsBeforeChange.Add(IsChangePending(id) ? alreadyEdited : new AssignmentViewModel(assignmentViewModel));
                    }
                    else
                    {
                        _itemsBeforeChange.Add(new AssignmentViewModel(assignmentViewModel));
                    }
                }
            }
        }

        /// <summary>
        /// True while the appointment with this id has a change that Apply has not saved yet.
        /// </summary>
        private bool IsChangePending(object id) =>
            RadScheduleView.DataContext is WfmScheduleWindowViewModel viewModel && viewModel.AppointmentsChanged.ContainsKey(id.ToString());

        /// <summary>
        /// Runs before the window closes. If the view model reports unsaved changes, the user is
        /// asked whether to discard them; No keeps the window open.
        /// </summary>
        private void WfmScheduleWindowView_OnPreviewClosed(object sender, WindowPreviewClosedEventArgs e)
        {
            if (sender is RadWindow window)
            {
                if (window.DataContext is WfmScheduleWindowViewModel viewModel)
                {
                    if (viewModel.IsAppointmentsChanged)
                    {
                        string msg = LocalizeMarkupExtension.Localize<string>("DiscardChanges_Lbl");
                        string caption = LocalizeMarkupExtension.Localize<string>("ScheduleTitle");
                        if (MessageBoxHelper.ShowSync(Window.GetWindow(this), msg, caption, MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                            MessageBoxResult.No)
                        {
                            // Cancelling here stops the close, so the changes stay pending and
                            // nothing is rolled back.
                            e.Cancel = true;
                        }
                        else
                        {
                            // The rollback only happens when the appointments source is a
                            // collection view over an ObservableCollection<AssignmentViewModel>.
                            // Otherwise the close goes ahead without reverting or clearing the
                            // change list.
                            if (RadScheduleView.DataContext is WfmScheduleWindowViewModel dataContext)
                            {
                                if (RadScheduleView.AppointmentsSource is System.ComponentModel.ICollectionView collectionView)
                                {
                                    var collection = collectionView.SourceCollection as ObservableCollection<AssignmentViewModel>;
                                    if (collection != null)
                                    {
                                        // Each pending change is undone according to its status,
                                        // using the snapshots in _itemsBeforeChange.
                                        foreach (var change in dataContext.AppointmentsChanged)
                                        {
                                            switch (change.Value)
                                            {
                                                case AppointmentStatus.Added:
                                                    // Added entries are not matched by key. Every item
                                                    // with neither id counts as unsaved and is removed,
                                                    // so after the first Added entry any further ones
                                                    // find nothing to remove.
                                                    collection.Where(i => i.MissionAssignment?.Id == null && i.MissionListAssignment?.Id == null)
                                                        .ToList()
                                                        .ForEach(item => { collection.Remove(item); });
                                                    break;
                                                case AppointmentStatus.Updated:
                                                    // For an update, the current item is removed and the
                                                    // snapshot taken before its first edit is put back
                                                    // in its place.
                                                    var itemToDelete = collection.FirstOrDefault(i =>
                                                        i.MissionAssignment != null && i.MissionAssignment.Id.Equals(change.Key) ||
                                                        i.MissionListAssignment != null && i.MissionListAssignment.Id.Equals(change.Key));
                                                    collection.Remove(itemToDelete);
                                                    var itemToAdd = _itemsBeforeChange.FirstOrDefault(item =>
                                                        item.MissionAssignment != null && item.MissionAssignment.Id.Equals(change.Key) ||
                                                        item.MissionListAssignment != null && item.MissionListAssignment.Id.Equals(change.Key));
                                                    collection.Add(itemToAdd);
                                                    break;
                                                case AppointmentStatus.Deleted:
                                                    // A deleted item is no longer in the collection, so
                                                    // its snapshot is added back.
                                                    var deletedItem = _itemsBeforeChange.FirstOrDefault(i =>
                                                        i.MissionAssignment != null && i.MissionAssignment.Id.Equals(change.Key) ||
                                                        i.MissionListAssignment != null && i.MissionListAssignment.Id.Equals(change.Key));
                                                    collection.Add(deletedItem);
                                                    break;
                                            }
                                        }

                                        // Clearing the change list and the flag means a later
                                        // close check finds nothing to discard.
                                        dataContext.AppointmentsChanged.Clear();
                                        dataContext.IsAppointmentsChanged = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the combo box keyboard focus as soon as it is loaded.
        /// </summary>
        private void RadComboBox_OnLoaded(object sender, RoutedEventArgs e) => (sender as RadComboBox)?.Focus();

        /// <summary>
        /// A user checkbox adds its user to Users. A user that is already listed does not take the
        /// first branch and falls through to the select-all check.
        /// </summary>
        private void CheckBoxUser_OnChecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is WfmUserViewModel user && !Users.Contains(user))
            {
                Users.Add(user);
            }
            else if (CheckBoxSelectAll.IsChecked == true)
            {
                // When select-all is ticked, every user in the current view of the user list is
                // marked selected and added once. The items must be SelectableWfmUserViewModel or
                // the cast throws.
                if (ItemsControlUsers.ItemsSource is System.ComponentModel.ICollectionView collectionView)
                {
                    foreach (var selectableUser in collectionView.Cast<SelectableWfmUserViewModel>().ToList())
                    {
                        selectableUser.IsSelected = true;
                        if (!Users.Contains(selectableUser))
                        {
                            Users.Add(selectableUser);
                        }
                    }
                }
            }

            // Assigning Filter again makes the collection view re-run the predicate, so the
            // schedule updates straight away.
            if (RadScheduleView.AppointmentsSource is System.ComponentModel.ICollectionView col)
            {
                col.Filter = FilterByUserAndPriority;
            }
        }

        /// <summary>
        /// Unticking one user removes it and clears select-all. Unticking select-all itself, when
        /// nothing else caused it, deselects and removes every user in the current view.
        /// </summary>
        private void CheckBoxUser_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is WfmUserViewModel user)
            {
                Users.Remove(user);
                // The flag brackets the assignment because setting IsChecked raises Unchecked
                // synchronously, which would otherwise wipe the whole selection.
                _isSelectAllPressedByOther = true;
                CheckBoxSelectAll.IsChecked = false;
                _isSelectAllPressedByOther = false;
            }
            else
            {
                if (!_isSelectAllPressedByOther && CheckBoxSelectAll.IsChecked == false)
                {
                    if (ItemsControlUsers.ItemsSource is System.ComponentModel.ICollectionView collectionView)
                    {
                        foreach (var selectableUser in collectionView.Cast<SelectableWfmUserViewModel>().ToList())
                        {
                            selectableUser.IsSelected = false;
                            Users.Remove(selectableUser);
                        }
                    }
                }
            }

            if (RadScheduleView.AppointmentsSource is System.ComponentModel.ICollectionView col)
            {
                col.Filter = FilterByUserAndPriority;
            }
        }

        /// <summary>
        /// An appointment passes when each non-empty list has a match. For example, with Users =
        /// {A} and Priorities empty, any appointment whose Attendees contain A is shown; with both
        /// lists empty, every appointment is shown. Items are cast to AssignmentViewModel without a
        /// check.
        /// </summary>
        private bool FilterByUserAndPriority(object obj) =>
            (Users.Count == 0 || Users.Any(user => ((AssignmentViewModel)obj).Attendees.Contains(user))) &&
            (Priorities.Count == 0 || Priorities.Any(priority => priority.Equals(((AssignmentViewModel)obj).TimeMarker)));

        /// <summary>
        /// Adds the ticked time marker and re-applies the filter.
        /// </summary>
        private void CheckBoxPriority_OnChecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is ITimeMarker timeMarker)
            {
                Priorities.Add(timeMarker);
                if (RadScheduleView.AppointmentsSource is System.ComponentModel.ICollectionView collectionView)
                {
                    collectionView.Filter = FilterByUserAndPriority;
                }
            }
        }

        /// <summary>
        /// Removes the time marker. Once the last one is gone, priorities stop filtering.
        /// </summary>
        private void CheckBoxPriority_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is ITimeMarker timeMarker)
            {
                Priorities.Remove(timeMarker);
                if (RadScheduleView.AppointmentsSource is System.ComponentModel.ICollectionView collectionView)
                {
                    collectionView.Filter = FilterByUserAndPriority;
                }
            }
        }

        /// <summary>
        /// Unticking each box raises its Unchecked handler, which updates Users or Priorities and
        /// re-filters, so the filters are cleared through the normal path.
        /// </summary>
        private void RadButtonClearAll_OnClick(object sender, RoutedEventArgs e)
        {
            // Only checkboxes that ChildrenOfType finds in the expander's visual tree are reset.
            foreach (CheckBox checkBox in ExpanderUsersFilter.ChildrenOfType<CheckBox>())
            {
                checkBox.IsChecked = false;
            }

            foreach (CheckBox checkBox in ExpanderPrioritiesFilter.ChildrenOfType<CheckBox>())
            {
                checkBox.IsChecked = false;
            }

            // Both expanders are collapsed after their boxes are cleared.
            ExpanderUsersFilter.IsExpanded = false;
            ExpanderPrioritiesFilter.IsExpanded = false;
        }

        /// <summary>
        /// Disposes the window's view model once the window has closed, if it is disposable.
        /// </summary>
        private void WfmScheduleWindowView_OnClosed(object sender, WindowClosedEventArgs e)
        {
            if (DataContext is IDisposable disposableDataContext)
            {
                disposableDataContext.Dispose();
            }
        }

        /// <summary>
        /// Opens a non-modal missions window in add mode, centred on this window and owned by it.
        /// </summary>
        private void CreateTask_OnClick(object sender, RoutedEventArgs e)
        {
            var window = new RadWindow
            {
                DataContext = new WfmMissionsViewModel { IsAddMissionShown = true },
                Content = new WfmMissionsView(),
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                MinWidth = 600,
                MinHeight = 900,
                Width = 600,
                Height = 900
            };
            window.Show();
        }

        /// <summary>
        /// Turns a stored tick length into a tick provider. A zero TimeSpan gives null, so the
        /// setters below leave the combo selection as it is.
        /// </summary>
        private FixedTickProvider TimeSpanToFixedTickProvider(TimeSpan timeSpan)
        {
            if (timeSpan == default)
            {
                return null;
            }

            // Only the Minutes and Hours components are carried. For example, 01:30 gives an
            // interval of 30 minutes and 1 hour; the day and seconds components are dropped.
            var fixedTickProvider =
                new FixedTickProvider(new DateTimeInterval(timeSpan.Minutes, timeSpan.Hours, 0, 0, 0));
            return fixedTickProvider;
        }

        /// <summary>
        /// The reverse of the method above, rebuilding hours and minutes from the interval. Any
        /// other provider type gives a zero TimeSpan.
        /// </summary>
        private TimeSpan FixedTickProviderToTimeSpan(ITickProvider tickProvider)
        {
            if (tickProvider is FixedTickProvider fixedTickProvider)
            {
                var interval = fixedTickProvider.Interval;
                return new TimeSpan(interval.Hours, interval.Minutes, 0);
            }

            return default;
        }

        /// <summary>
        /// Selects the minor-tick combo item with the same hours and minutes. It returns early if
        /// the items are not an ObservableCollection&lt;ITickProvider&gt; or the provider is null.
        /// </summary>
        private void SetMinorTick(FixedTickProvider tickProvider)
        {
            if (!(ComboBoxMinorTick.ItemsSource is System.Collections.ObjectModel.ObservableCollection<ITickProvider> items) || tickProvider == null)
            {
                return;
            }

            // The loop does not stop at the first match, so if several items match, the last one
            // is selected.
            foreach (var tick in items)
            {
                if (tick is FixedTickProvider fixedTick)
                {
                    if (fixedTick.Interval.Hours == tickProvider.Interval.Hours)
                    {
                        if (fixedTick.Interval.Minutes == tickProvider.Interval.Minutes)
                        {
                            ComboBoxMinorTick.SelectedItem = tick;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like SetMinorTick, but for the major-tick combo.
        /// </summary>
        private void SetMajorTick(FixedTickProvider tickProvider)
        {
            if (!(ComboBoxMajorTick.ItemsSource is System.Collections.ObjectModel.ObservableCollection<ITickProvider> items) || tickProvider == null)
            {
                return;
            }

            foreach (var tick in items)
            {
                if (tick is FixedTickProvider fixedTick)
                {
                    if (fixedTick.Interval.Hours == tickProvider.Interval.Hours)
                    {
                        if (fixedTick.Interval.Minutes == tickProvider.Interval.Minutes)
                        {
                            ComboBoxMajorTick.SelectedItem = tick;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the stored schedule settings to the active view definition when the schedule
        /// view loads.
        /// </summary>
        private void RadScheduleView_Loaded(object sender, RoutedEventArgs e)
        {
            var settings = _dispatchInfo.StoredDetails.ScheduleSettings;

            // With nothing stored yet, the view keeps the settings from its markup.
            if (settings == null)
            {
                return;
            }

            RadScheduleView.ActiveViewDefinition.MinTimeRulerExtent = settings.Zoom;
            RadScheduleView.ActiveViewDefinition.DayStartTime = settings.DayStartTime;
            RadScheduleView.ActiveViewDefinition.DayEndTime = settings.DayEndTime;
            // A missing first day of week becomes default(DayOfWeek), which is Sunday.
            RadScheduleView.ActiveViewDefinition.FirstDayOfWeek = settings.FirstDayOfWeek.GetValueOrDefault();
            RadScheduleView.ActiveViewDefinition.VisibleDays = settings.VisibleDaysCount;
            RadScheduleView.SnapAppointments = settings.SnapAppointments;
            RadScheduleView.ShowCurrentTimeIndicator = settings.ShowCurrentTimeIndicator;
            RadScheduleView.CurrentTimeIndicatorLocation = settings.CurrentTimeIndicatorLocation;
            RadScheduleView.ShowAppointmentDeleteButton = settings.ShowAppointmentDeleteButton;

            if (RadScheduleView.ActiveViewDefinition is WeekViewDefinition week)
            {
                week.ShowWeekGroupHeaders = settings.ShowWeekGroupHeaders;
            }

            if (RadScheduleView.ActiveViewDefinition is WeekViewDefinition weekView)
            {
                weekView.ShowWeekGroupHeaders = settings.ShowWeekGroupHeaders;
            }

            // A zero stored tick length leaves the combo selection unchanged, because the
            // conversion returns null and the setters return early.
            SetMinorTick(TimeSpanToFixedTickProvider(settings.MinorTick));
            SetMajorTick(TimeSpanToFixedTickProvider(settings.MajorTick));

            // Orientation exists only on multiday definitions, so other view types skip it.
            if (!(RadScheduleView.ActiveViewDefinition is MultidayViewDefinition multidayViewDefinition))
            {
                return;
            }

            multidayViewDefinition.Orientation = settings.Orientation;
        }

        /// <summary>
        /// Writes the view's current settings back to the stored details when the schedule view
        /// unloads, replacing the whole settings object.
        /// </summary>
        private void RadScheduleView_OnUnloaded(object sender, RoutedEventArgs e)
        {
            // In the agenda view nothing is saved, and the previously stored settings stay as they
            // were.
            if (RadScheduleView.ActiveViewDefinition is AgendaViewDefinition)
            {
                return;
            }

            var isMultiDay = RadScheduleView.ActiveViewDefinition is MultidayViewDefinition;
            // Tick lengths are read from a multiday view. Other views keep the stored value, or
            // zero if nothing is stored.
            var minorTick = isMultiDay
                ? FixedTickProviderToTimeSpan((RadScheduleView.ActiveViewDefinition as MultidayViewDefinition)
                ?.MinorTickLength)
                : _dispatchInfo.StoredDetails.ScheduleSettings?.MinorTick ?? default(TimeSpan);
            var majorTick = isMultiDay
                ? FixedTickProviderToTimeSpan((RadScheduleView.ActiveViewDefinition as MultidayViewDefinition)
                ?.MajorTickLength)
                : _dispatchInfo.StoredDetails.ScheduleSettings?.MajorTick ?? default(TimeSpan);
            // Fallback values for the properties that only day and week definitions expose.
            var showWeekGroupHeaders =
                _dispatchInfo.StoredDetails.ScheduleSettings?.ShowWeekGroupHeaders ?? false;
            var enableSmallAppointments =
                _dispatchInfo.StoredDetails.ScheduleSettings?.EnableSmallAppointments ?? false;
            // Every field is taken from the live view except the ticks and the two day/week-only
            // flags, which come through the fallbacks above.
            _dispatchInfo.StoredDetails.ScheduleSettings = new ScheduleSettings
            {
                Zoom = RadScheduleView.ActiveViewDefinition.MinTimeRulerExtent,
                MinorTick = minorTick,
                MajorTick = majorTick,
                ShowWeekGroupHeaders = IsShowWeekGroupHeaders(showWeekGroupHeaders),
                FirstDayOfWeek = RadScheduleView.ActiveViewDefinition.FirstDayOfWeek,
                DayStartTime = RadScheduleView.ActiveViewDefinition.DayStartTime,
                DayEndTime = RadScheduleView.ActiveViewDefinition.DayEndTime,
                Orientation = RadScheduleView.ActiveViewDefinition.GetOrientation(),
                VisibleDaysCount = RadScheduleView.ActiveViewDefinition.VisibleDays,
                SnapAppointments = RadScheduleView.SnapAppointments,
                EnableSmallAppointments = IsEnableSmallAppointments(enableSmallAppointments),
                ShowCurrentTimeIndicator = RadScheduleView.ShowCurrentTimeIndicator,
                CurrentTimeIndicatorLocation = RadScheduleView.CurrentTimeIndicatorLocation,
                ShowAppointmentDeleteButton = RadScheduleView.ShowAppointmentDeleteButton
            };
            LoggerHelper.Trace("Schedule settings saved in storage");
        }

        /// <summary>
        /// Reads ShowWeekGroupHeaders from a day or week definition. Any other view returns the
        /// stored value passed in.
        /// </summary>
        private bool IsShowWeekGroupHeaders(bool currentValue)
        {
            if (RadScheduleView.ActiveViewDefinition is DayViewDefinition dayViewDefinition)
            {
                return dayViewDefinition.ShowWeekGroupHeaders;
            }

            if (RadScheduleView.ActiveViewDefinition is WeekViewDefinition weekViewDefinition)
            {
                return weekViewDefinition.ShowWeekGroupHeaders;
            }

            return currentValue;
        }

        /// <summary>
        /// Reads EnableSmallAppointmentRendering in the same way, falling back to the stored value.
        /// </summary>
        private bool IsEnableSmallAppointments(bool currentValue)
        {
            if (RadScheduleView.ActiveViewDefinition is DayViewDefinition dayViewDefinition)
            {
                return dayViewDefinition.EnableSmallAppointmentRendering;
            }

            if (RadScheduleView.ActiveViewDefinition is WeekViewDefinition weekViewDefinition)
            {
                return weekViewDefinition.EnableSmallAppointmentRendering;
            }

            return currentValue;
        }

        /// <summary>
        /// Hides the tab strip's left and right scroll buttons, found by their template part names.
        /// </summary>
        private void RadTabControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadTabControl tabControl)
            {
                tabControl.ChildrenOfType<RepeatButton>().Where(b => b.Name.Equals("LeftScrollButtonElement") || b.Name.Equals("RightScrollButtonElement")).ToList().ForEach(b => b.Visibility = Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Limits the end-reminder value to one minute less than the appointment's length. For
        /// example, 09:00 to 10:00 gives 60 minutes, so the maximum is 59.
        /// </summary>
        private void EndReminder_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadNumericUpDown numericUpDown)
            {
                var dataContext = numericUpDown.DataContext as AppointmentDialogViewModel;
                var appointmentVM = dataContext?.Occurrence.Appointment as AssignmentViewModel;
                if (appointmentVM != null)
                {
                    var diffMinutes = appointmentVM.End.Subtract(appointmentVM.Start).TotalMinutes;
                    numericUpDown.Maximum = diffMinutes - 1;
                }
            }
        }

        /// <summary>
        /// Recomputes the end-reminder maximum when a date in the dialog changes, using the
        /// appointment's current Start and End.
        /// </summary>
        private void RadDateTimePicker_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (sender is RadDateTimePicker dateTimePicker)
            {
                var dataContext = dateTimePicker.DataContext as AppointmentDialogViewModel;
                var appointmentVM = dataContext?.Occurrence.Appointment as AssignmentViewModel;
                if (appointmentVM == null)
                {
                    return;
                }

                var diffMinutes = appointmentVM.End.Subtract(appointmentVM.Start).TotalMinutes;
                var parentGrid = dateTimePicker.Parent as Grid;
                // Finds the reminder box by name among the controls of the picker's parent Grid.
                // If the parent is not a Grid, no maximum is set.
                var numericUpDownEndReminder = parentGrid?.ChildrenOfType<RadNumericUpDown>().FirstOrDefault(n => n.Name == "NumericUpDownEndReminder");
                if (numericUpDownEndReminder != null)
                {
                    numericUpDownEndReminder.Maximum = diffMinutes - 1;
                }
            }
        }
    }
}
