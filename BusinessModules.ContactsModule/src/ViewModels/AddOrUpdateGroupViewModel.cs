/*
 * View model for a tab that either creates a group or edits an existing one. It holds the group's
 * name, type and expiry date, plus two member lists (selected and muted), and shows the
 * organization's remaining contacts as an available list that can be filtered by a search string.
 * The constructor wires commands and subscriptions, seeds its state from the group passed for
 * editing (null means add mode), and starts Init in the background. Init loads the edited group's
 * subscribers and waits for the container's contact data; ResetUILists then rebuilds all three
 * lists from those snapshots. Saving calls the service to add or update the group, refreshes the
 * container's group collections, and hides the view; failures show localized messages, with extra
 * detail when the name already exists.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using IprsHandler;
using MvvmHelpers;
using BaseViewModel = Infrastructure.Common.BaseViewModel;
using Prism.Commands;
using Proxies.ProxyServices.IXNENIX.Local;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class AddOrUpdateGroupViewModel : BaseViewModel, IManageTabVM
    {
        /// <summary>
        /// Accepts one or more characters, none of which may be &amp; : ; * ? &lt; &gt; or |. For
        /// example "Team A" matches, while "A&amp;B" and "x?" do not. The empty string does not
        /// match, but the GroupName setter lets it through separately.
        /// </summary>
        private const string GROUP_NAME_PATTERN = @"^[^&:;*?<>|]+$";
        private readonly IITOService _ixnenix;
        /// <summary>
        /// The group being edited, or null in add mode. It decides IsAddGroupOption, whether Init
        /// loads existing subscribers, and which branch SaveGroupExecAsync takes.
        /// </summary>
        private readonly IIxnenixGroup _groupMouseOverToEdit;
        private string _groupName;
        private readonly IManageTabsContainerVM _containerVM;
        /// <summary>
        /// These are snapshots of the edited group's members, split by the muted flag and filled by
        /// Init on a background task. They are the baseline that ResetUILists restores and that
        /// ChangesMadeInUI compares against. Both stay empty in add mode.
        /// </summary>
        private readonly List<IIxnenixContact> _initialMyContacts = new();
        private readonly List<IIxnenixContact> _initialMyMutedContacts = new();
        private bool _isExpiryDateManuallyInEditGroup;

        #region Observable properties

        private bool isAddGroupOption;
        public bool IsAddGroupOption
        {
            get => isAddGroupOption; set
            {
                if (isAddGroupOption == value)
                    return;
                isAddGroupOption = value;
                // The two visibility properties are computed from this flag and IsOclGroups, so
                // they are notified here and in the IsOclGroups setter.
                OnPropertyChanged(nameof(IsExpiryDateInAddGroupVisible));
                OnPropertyChanged(nameof(IsExpiryDateInEditGroupVisible));
                OnPropertyChanged();
            }
        }

        private bool isOclGroups;
        public bool IsOclGroups
        {
            get => isOclGroups; set
            {
                if (isOclGroups == value)
                    return;
                isOclGroups = value;
                OnPropertyChanged(nameof(IsExpiryDateInAddGroupVisible));
                OnPropertyChanged(nameof(IsExpiryDateInEditGroupVisible));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// With IsOclGroups false, add mode shows the add-group date controls and edit mode shows
        /// the edit-group ones. With IsOclGroups true, neither is visible.
        /// </summary>
        public bool IsExpiryDateInAddGroupVisible => IsAddGroupOption && !IsOclGroups;
        public bool IsExpiryDateInEditGroupVisible => !IsAddGroupOption && !IsOclGroups;

        private string searchString;
        /// <summary>
        /// The constructor subscribes to changes of this property, so every new value refilters
        /// AvailableContacts.
        /// </summary>
        public string SearchString
        {
            get => searchString; set
            {
                if (string.Equals(searchString, value, StringComparison.Ordinal))
                    return;
                searchString = value;
                OnPropertyChanged();
            }
        }
        public string GroupName
        {
            get => _groupName; set
            {
                if (string.Equals(_groupName, value, StringComparison.Ordinal))
                    return;

                // A value that fails the pattern is not stored and no change is raised.
                // IsOclGroups only chooses which localized error text is shown, and the message
                // call is not awaited.
                if (string.IsNullOrEmpty(value) || System.Text.RegularExpressions.Regex.IsMatch(value, GROUP_NAME_PATTERN))
                {
                    _groupName = value;
                    OnPropertyChanged();
                }
                else if (IsOclGroups)
                {
                    UserInteractionHelper.ShowInfoMessageAsync("InvalidOclGroupNameError_Msg".Localize(),
                        "InvalidOclGroupNameError_Title".Localize(), UserMessageOption.OK);
                }
                else
                {
                    UserInteractionHelper.ShowInfoMessageAsync("InvalidGroupNameError_Msg".Localize(),
                        "InvalidGroupNameError_Title".Localize(), UserMessageOption.OK);
                }

                // This runs whether the value was accepted or rejected, so Save's non-empty-name
                // check is re-evaluated.
                SaveGroupCommand.RaiseCanExecuteChanged();
            }
        }

        private ObservableCollection<GroupType> availableGroupTypes;
        public ObservableCollection<GroupType> AvailableGroupTypes
        {
            get => availableGroupTypes; set
            {
                if (Equals(availableGroupTypes, value))
                    return;
                availableGroupTypes = value;
                OnPropertyChanged();
            }
        }

        private GroupType selectedGroupType;
        public GroupType SelectedGroupType
        {
            get => selectedGroupType; set
            {
                if (selectedGroupType == value)
                    return;
                selectedGroupType = value;
                OnPropertyChanged();
            }
        }

        private DateTime? selectedGroupExpiryDateInEditGroup;
        public DateTime? SelectedGroupExpiryDateInEditGroup
        {
            get => selectedGroupExpiryDateInEditGroup; set
            {
                if (Nullable.Equals(selectedGroupExpiryDateInEditGroup, value))
                    return;
                selectedGroupExpiryDateInEditGroup = value;
                OnPropertyChanged();
            }
        }

        private DateTime? initialSelectedGroupExpiryDateInEditGroup;
        public DateTime? InitialSelectedGroupExpiryDateInEditGroup
        {
            get => initialSelectedGroupExpiryDateInEditGroup; set
            {
                if (Nullable.Equals(initialSelectedGroupExpiryDateInEditGroup, value))
                    return;
                initialSelectedGroupExpiryDateInEditGroup = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The initializer gives today's midnight. The constructor then sets it to null for a new
        /// Ocl group and resets it for a new normal group.
        /// </summary>
        private DateTime? selectedManuallyExpiryDateInAddGroup = GetLocalDatetimeNow();
        public DateTime? SelectedManuallyExpiryDateInAddGroup
        {
            get => selectedManuallyExpiryDateInAddGroup; set
            {
                if (Nullable.Equals(selectedManuallyExpiryDateInAddGroup, value))
                    return;
                selectedManuallyExpiryDateInAddGroup = value;
                OnPropertyChanged();
            }
        }

        private bool isShown;
        public bool IsShown
        {
            get => isShown; set
            {
                if (isShown == value)
                    return;
                isShown = value;
                OnPropertyChanged();
            }
        }

        private bool isBusy;
        public bool IsBusy
        {
            get => isBusy; set
            {
                if (isBusy == value)
                    return;
                isBusy = value;
                OnPropertyChanged();
            }
        }

        private bool isSaveGroupBusy;
        public bool IsSaveGroupBusy
        {
            get => isSaveGroupBusy; set
            {
                if (isSaveGroupBusy == value)
                    return;
                isSaveGroupBusy = value;
                OnPropertyChanged();
            }
        }

        private bool isExpiryDateManuallyInAddGroup;
        public bool IsExpiryDateManuallyInAddGroup
        {
            get => isExpiryDateManuallyInAddGroup; set
            {
                if (isExpiryDateManuallyInAddGroup == value)
                    return;
                isExpiryDateManuallyInAddGroup = value;
                OnPropertyChanged();
            }
        }
        public bool IsExpiryDateManuallyInEditGroup
        {
            get => _isExpiryDateManuallyInEditGroup; set
            {
                if (_isExpiryDateManuallyInEditGroup == value)
                    return;
                // When manual mode is switched on for a group that had no expiry date, the picker
                // is seeded with today's midnight. If the group already had a date, the current
                // selection is kept.
                if (value && !InitialSelectedGroupExpiryDateInEditGroup.HasValue)
                    SelectedGroupExpiryDateInEditGroup = GetLocalDatetimeNow();
                _isExpiryDateManuallyInEditGroup = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand CloseAddGroupViewCommand { get; }
        public DelegateCommand SaveGroupCommand { get; }

        private DelegateCommand closeSearchCommand;
        public DelegateCommand ClearSearchNameTextCommand
        {
            get => closeSearchCommand; set
            {
                if (Equals(closeSearchCommand, value))
                    return;
                closeSearchCommand = value;
                OnPropertyChanged();
            }
        }

        private DelegateCommand resetCommand;
        public DelegateCommand ResetCommand
        {
            get => resetCommand; set
            {
                if (Equals(resetCommand, value))
                    return;
                resetCommand = value;
                OnPropertyChanged();
            }
        }

        private ObservableRangeCollection<IIxnenixContact> availableContacts = new();
        public ObservableRangeCollection<IIxnenixContact> AvailableContacts
        {
            get => availableContacts; set
            {
                if (Equals(availableContacts, value))
                    return;
                availableContacts = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// These collections are never replaced, only refilled through ReplaceRange, so the
        /// constructor's subscriptions and any UI bindings stay attached to the same instances.
        /// </summary>
        public ObservableRangeCollection<IIxnenixContact> SelectedContacts { get; } = new ObservableRangeCollection<IIxnenixContact>();
        public ObservableRangeCollection<IIxnenixContact> SelectedMutedContacts { get; } = new ObservableRangeCollection<IIxnenixContact>();

        #endregion

        public AddOrUpdateGroupViewModel(IManageTabsContainerVM containerVM, 
            IITOService ixnenix, bool isOclGroups, IIxnenixGroup groupMouseOverToEdit = null)
        {
            _ixnenix = ixnenix;
            IsOclGroups = isOclGroups;
            _containerVM = containerVM;
            _groupMouseOverToEdit = groupMouseOverToEdit;

            // Save is enabled only when GroupName is non-empty. Its can-execute is re-raised from
            // the GroupName setter and from CanResetUI.
            SaveGroupCommand = new DelegateCommand(SaveGroupExecAsync,
                () => !string.IsNullOrEmpty(GroupName));

            CloseAddGroupViewCommand = new DelegateCommand(CloseAddGroupViewExec);

            ClearSearchNameTextCommand = new DelegateCommand(() => { SearchString = string.Empty; });

            ResetCommand = new DelegateCommand(ResetUILists, CanResetUI);

            // Each notification from these Added() streams re-queries ResetCommand. That also
            // re-raises SaveGroupCommand through CanResetUI.
            SelectedContacts
                .Added()
                .Subscribe(_ => ResetCommand.RaiseCanExecuteChanged());

            SelectedMutedContacts
                .Added()
                .Subscribe(_ => ResetCommand.RaiseCanExecuteChanged());

            AvailableContacts
                .Added()
                .Subscribe(_ => ResetCommand.RaiseCanExecuteChanged());

            this
                .OnPropertyChanges(t => t.SearchString)
                .Subscribe(FilterAvailableContacts);

            // Growth of the shared contact list rebuilds the lists only once
            // RetrieveContactDataTask has completed. Before that, Init's own wait on the task
            // triggers the rebuild.
            _containerVM.AllOrgIxnenixContacts
                 .Added()
                .Subscribe(_ =>
                {
                    if (_containerVM.RetrieveContactDataTask.IsCompleted)
                        ResetUILists();
                });

            AvailableGroupTypes = new ObservableCollection<GroupType>
            {
                GroupType.GroupTypeNormal,
                GroupType.GroupConferenceType
            };

            // GroupName is assigned through its setter, so an edited group's name goes through the
            // same pattern check as typed input.
            IsAddGroupOption = groupMouseOverToEdit == null;
            GroupName = groupMouseOverToEdit?.Name ?? string.Empty;
            // Ocl groups always use GroupTypeOclCb, an edited group keeps its own type, and a new
            // normal group starts as GroupTypeNormal.
            SelectedGroupType = isOclGroups ? GroupType.GroupTypeOclCb : 
                groupMouseOverToEdit != null ? groupMouseOverToEdit.Type : GroupType.GroupTypeNormal;
            if (groupMouseOverToEdit != null)
            {
                // Ocl groups never carry an expiry date into the edit state.
                DateTime? expiryDate = !isOclGroups ? groupMouseOverToEdit?.ExpiryDate : null;
                InitialSelectedGroupExpiryDateInEditGroup = expiryDate;
                SelectedGroupExpiryDateInEditGroup = expiryDate;
                // Manual expiry is on exactly when the group had a date. Because the initial date
                // is already set, the setter does not overwrite the selected date.
                IsExpiryDateManuallyInEditGroup = InitialSelectedGroupExpiryDateInEditGroup.HasValue;
            }
            else if (isOclGroups)
                SelectedManuallyExpiryDateInAddGroup = null;
            else
                SelectedManuallyExpiryDateInAddGroup = GetLocalDatetimeNow();

            // Init is not awaited. It logs its own exceptions and clears IsBusy when it finishes.
            Init().RunInBackground();

        }

        /// <summary>
        /// Returns today's local date with the time at 00:00:00.000. For example, a call at 14:35
        /// gives midnight of that same day.
        /// </summary>
        private static DateTime GetLocalDatetimeNow() =>
            ChangeTime(DateTime.Now.ToLocalTime(), 0, 0, 0, 0);

        /// <summary>
        /// Keeps the year, month, day and Kind, and replaces only the time-of-day parts.
        /// </summary>
        private static DateTime ChangeTime(DateTime dateTime, int hours, int minutes, int seconds, int milliseconds) =>
            new DateTime(
                dateTime.Year,
                dateTime.Month,
                dateTime.Day,
                hours,
                minutes,
                seconds,
                milliseconds,
                dateTime.Kind);

        /// <summary>
        /// The work is marshalled to the UI thread because callers include Init's background tasks
        /// and the container subscription. Any member edits the user made are discarded. Available
        /// becomes all organization contacts minus the initial members.
        /// </summary>
        private void ResetUILists()
        {
            ThreadAwareBindableBase.OnUiThreadAsync(() =>
            {
                SelectedContacts.ReplaceRange(_initialMyContacts);
                SelectedMutedContacts.ReplaceRange(_initialMyMutedContacts);
                AvailableContacts.ReplaceRange(
                    _containerVM
                        .AllOrgIxnenixContacts
                        .Except(_initialMyContacts)
                        .Except(_initialMyMutedContacts));
                // Clearing SearchString last refilters AvailableContacts if the search was
                // non-empty. Since the selected lists now equal the snapshots, the filtered result
                // matches the one just assigned.
                ResetCommand.RaiseCanExecuteChanged();
                SearchString = string.Empty;
            });
        }

        // Returns true only if there is some change to AddGroup menu
        private bool CanResetUI()
        {
            // Querying Reset's can-execute also refreshes Save's enabled state as a side effect.
            SaveGroupCommand.RaiseCanExecuteChanged();
            return ChangesMadeInUI();
        }

        /// <summary>
        /// Compares each selected list with its snapshot by count and membership, ignoring order,
        /// using the contacts' own equality. For example, an initial {A,B} and a selected {B,A}
        /// count as unchanged, while a selected {A,C} counts as changed. The available list is not
        /// considered.
        /// </summary>
        private bool ChangesMadeInUI()
        {
            var membersChange = _initialMyContacts.Count != SelectedContacts.Count
                || !SelectedContacts.All(_initialMyContacts.Contains);
            var mutedMembersChange = _initialMyMutedContacts.Count != SelectedMutedContacts.Count
                || !SelectedMutedContacts.All(_initialMyMutedContacts.Contains);
            return membersChange || mutedMembersChange;
        }

        // Filter available contacts based on searchString
        private void FilterAvailableContacts(string s)=>
            AvailableContacts.ReplaceRange(
                _containerVM
                .AllOrgIxnenixContacts
                .Except(SelectedContacts)
                .Except(SelectedMutedContacts)
                .Where(ContactFilter));

        /// <summary>
        /// An empty or whitespace search keeps every contact. Otherwise Name is matched
        /// case-insensitively as a substring, and PhoneNumber with an ordinal, case-sensitive
        /// Contains. For example, "ann" matches "Joanne".
        /// </summary>
        private bool ContactFilter(IIxnenixContact arg)
        {
            if (string.IsNullOrWhiteSpace(SearchString))
                return true;
            return arg.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                   arg.PhoneNumber.Contains(SearchString);
        }

        // Exec close AddGroupViewCommand
        private void CloseAddGroupViewExec() => IsShown = false;

        // Call to clear all UI when we close the whole Groups cascading tabs
        public void ClearAllUI()
        {
            // This puts the add-mode fields back to their defaults. The edit-mode expiry fields
            // and IsShown are left unchanged.
            GroupName = string.Empty;
            SelectedGroupType = IsOclGroups ? GroupType.GroupTypeOclCb : GroupType.GroupTypeNormal;
            SelectedManuallyExpiryDateInAddGroup = GetLocalDatetimeNow();
            IsExpiryDateManuallyInAddGroup = false;
            // Members return to the snapshots, which are non-empty only when a group is being
            // edited.
            ResetUILists();
        }

        /// <summary>
        /// Init runs two tasks in parallel: one loads the edited group's subscribers, the other
        /// waits for the container's contact data. Each task rebuilds the lists when it finishes.
        /// </summary>
        [SuppressMessage("Usage", "VSTHRD101:Avoid unsupported async delegates", Justification = "<Pending>")]
        private async Task Init()
        {
            try
            {
                await Task.WhenAll(
                    Task.Run(async () =>
                    {
                        if (_groupMouseOverToEdit != null)
                        {
                            // Subscribers are grouped by ClientIsMicMuted == 1, so a key exists
                            // only if at least one member falls on that side. That is why both
                            // lookups below check ContainsKey first.
                            var members = (await _ixnenix.GetGroupSubscribersAsync(_groupMouseOverToEdit.Id.ToString()))
                                                                 .GroupBy(c => c.ClientIsMicMuted == 1)
                                                                 .ToDictionary(x => x.Key, z => z.ToArray());

                            if (members.ContainsKey(true))
                                _initialMyMutedContacts.AddRange(members[true]);
                            if (members.ContainsKey(false))
                                _initialMyContacts.AddRange(members[false]);
                        }
                        // Any common UI communal update
                        ResetUILists();
                    }),
                    Task.Run(async () =>
                    {
                        // IsBusy is set from a background thread and cleared only in the finally
                        // block, after both tasks end or one throws.
                        IsBusy = true;
                        // The task's bool result gates the rebuild. A false result skips it here,
                        // though the rebuild after the enrichment step still runs.
                        if (await _containerVM.RetrieveContactDataTask.ConfigureAwait(false))
                            ResetUILists();
                    }));

                // Loaded members receive PhoneNumber and CreationTime from the organization
                // contact with the same Id, when one exists. Muted members are left as loaded.
                _initialMyContacts.ForEach(contact =>
                {
                    var serverContactMatch = _containerVM.AllOrgIxnenixContacts
                                                         .FirstOrDefault(c => c.Id == contact.Id);
                    if (serverContactMatch != null)
                    {
                        contact.PhoneNumber = serverContactMatch.PhoneNumber;
                        contact.CreationTime = serverContactMatch.CreationTime;
                    }
                });
                // This rebuild runs after enrichment, so the lists reflect the updated member
                // data.
                ResetUILists();
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so the snapshots and lists may stay partly
                // filled.
                LoggerHelper.Error("init error, failed to load AddOrUpdateGroupViewModel data to UI", e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        // Exec SaveGroupCommand
        private async void SaveGroupExecAsync()
        {
            // Prevents a second save while one is in flight, since this async void handler can be
            // invoked again before the first one completes.
            if (IsSaveGroupBusy)
                return;

            IsSaveGroupBusy = true;

            try
            {
                // In add mode, the server creates the group and returns its id. A default expiry
                // (null for DateTime?) is sent when manual expiry is off. In edit mode, the
                // existing Id is reused and the update call comes later.
                var groupId = _groupMouseOverToEdit is null
                    ? await _ixnenix.AddNewGroupAsync(
                        (GroupName,
                        _containerVM.OrganizationId,
                        SelectedGroupType,
                        IsExpiryDateManuallyInAddGroup ? SelectedManuallyExpiryDateInAddGroup : default,
                        SelectedContacts.ToList(),
                        SelectedMutedContacts.ToList()
                        ))
                    : _groupMouseOverToEdit.Id.ToString();
                // An empty, "0" or non-numeric id ends the save with no message, and the view
                // stays open.
                if (!string.IsNullOrEmpty(groupId) && groupId != "0")
                {
                    if (ulong.TryParse(groupId, out _))
                    {
                        if (_groupMouseOverToEdit is null)
                        {
                            // The created group is fetched from the server and appended to the Ocl
                            // or normal collection, according to IsOclGroups.
                            var newGroup = await _ixnenix.GetGroupAsync(groupId);
                            if (IsOclGroups)
                            {
                                _containerVM.AllOrgIxnenixOclGroups.Add(newGroup);
                                UserInteractionHelper.NotifyUser("AddNewOclGroupSuccess_Part1_Msg".Localize() + " " + GroupName,
                                    "AddNewOclGroupSuccess_Title".Localize(), UserNotifyIcon.Information);
                            }
                            else
                            {
                                _containerVM.AllOrgIxnenixGroups.Add(newGroup);
                                UserInteractionHelper.NotifyUser("AddNewGroupSuccess_Part1_Msg".Localize() + " " + GroupName,
                                    "AddNewGroupSuccess_Title".Localize(), UserNotifyIcon.Information);
                            }
                        }
                        else // Update group
                        {
                            // When manual expiry is off, null is sent as the expiry date.
                            await _ixnenix.UpdateGroupAsync(
                                (GroupName,
                                groupId,
                                _containerVM.OrganizationId,
                                IsExpiryDateManuallyInEditGroup ? SelectedGroupExpiryDateInEditGroup : null,
                                SelectedContacts.ToList(),
                                SelectedMutedContacts.ToList()));

                            // The local group object is updated to mirror what was sent.
                            // MemberCount counts only SelectedContacts, not muted members.
                            _groupMouseOverToEdit.Name = GroupName;
                            _groupMouseOverToEdit.MemberCount = SelectedContacts.Count;
                            _groupMouseOverToEdit.ExpiryDate =
                                IsExpiryDateManuallyInEditGroup ? SelectedGroupExpiryDateInEditGroup : default;
                            // Removing and re-adding the edited object makes the bound lists pick
                            // up its changed fields. It is re-added only if Remove found it.
                            if (IsOclGroups)
                            {
                                // Reset OclGroup & OclSubGroup Tree Member UI
                                if (_containerVM.AllOrgIxnenixOclGroups.Remove(_groupMouseOverToEdit))
                                    _containerVM.AllOrgIxnenixOclGroups.Add(_groupMouseOverToEdit);
                                UserInteractionHelper.NotifyUser("UpdateOclGroupSuccess_Part1_Msg".Localize() + " " + GroupName,
                                    "UpdateOclGroupSuccess_Title".Localize(), UserNotifyIcon.Information);
                            }
                            else
                            {
                                // Reset Normal Contact/Group TreeList Member UI
                                if (_containerVM.AllOrgIxnenixGroups.Remove(_groupMouseOverToEdit))
                                    _containerVM.AllOrgIxnenixGroups.Add(_groupMouseOverToEdit);
                                UserInteractionHelper.NotifyUser("UpdateGroupSuccess_Part1_Msg".Localize() + " " + GroupName,
                                    "UpdateGroupSuccess_Title".Localize(), UserNotifyIcon.Information);
                            }
                        }

                        // The view closes only after a successful add or update with a numeric id.
                        CloseAddGroupViewExec();
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SaveGroupExecAsync));
                // Title and message each come from one of four keys, chosen by Ocl versus normal
                // and by add versus update. The group name is appended to the message.
                var title = IsOclGroups
                    ? (_groupMouseOverToEdit is null ? "AddNewOclGroupFailure_Title"
                                                     : "UpdateOclGroupFailure_Title").Localize()
                    : (_groupMouseOverToEdit is null ? "AddNewGroupFailure_Title"
                                                     : "UpdateGroupFailure_Title").Localize();

                var message = IsOclGroups
                    ? (_groupMouseOverToEdit is null ? "AddNewOclGroupFailure_Part1_Msg"
                                                     : "UpdateOclGroupFailure_Part1_Msg").Localize()
                    : (_groupMouseOverToEdit is null ? "AddNewGroupFailure_Part1_Msg"
                                                     : "UpdateGroupFailure_Part1_Msg").Localize();
                message += " " + GroupName;

                // IXNENIX AddNewContact, AddNewGroup exceptions contain the name of the existing object 
                if (e is IxnenixException ex)
                {
                    // For service exceptions, the server's localized text is appended on a new
                    // line.
                    var extraMessage = ex.LocalizedErrorMessage;
                    // When that text contains the generic "name exists" message, the group with
                    // the same name is looked up so a more specific text can replace it.
                    if (extraMessage.Contains("NameAlreadyExist_Msg".Localize()))
                    {
                        IIxnenixGroup duplicateGroup = null;
                        try
                        {
                            // ConfigureAwait(false) means the code after this await may continue
                            // off the UI thread.
                            var groups = await _ixnenix.GetOrganizationGroupsAsync(_containerVM.OrganizationId.ToString())
                                                .ConfigureAwait(false);
                            duplicateGroup = groups.FirstOrDefault(g => g.Name == GroupName);
                        }
                        catch (Exception ee)
                        {
                            LoggerHelper.Error("failed in SaveGroupExecAsync().Catch IxnenixException to get org groups ", ee);
                            // If the server lookup fails, the search falls back to the container's
                            // normal groups list, not the Ocl list.
                            duplicateGroup = _containerVM.AllOrgIxnenixGroups.FirstOrDefault(g => g.Name == GroupName);
                        }
                        finally
                        {
                            // No matching group gives the Ocl-name text, a normal group gives the
                            // radio text, a conference group gives the conference text, and any
                            // other type gives the generic text. This finally block runs after
                            // either path above.
                            extraMessage = duplicateGroup is null ? "OclGroupNameAlreadyExist_Msg".Localize() :
                                        duplicateGroup.Type == GroupType.GroupTypeNormal ? "RadioGroupNameAlreadyExist_Msg".Localize() :
                                        duplicateGroup.Type == GroupType.GroupConferenceType ? "ConferenceGroupNameAlreadyExist_Msg".Localize() :
                                        "NameAlreadyExist_Msg".Localize();
                        }
                    }

                    message += Environment.NewLine + extraMessage;
                }

                // The dialog call is not awaited, so the finally block below runs right away.
                UserInteractionHelper.ShowInfoMessageAsync(message, title, UserMessageOption.OK);
            }
            finally
            {
                // The busy flag is released on every path, so Save can be attempted again after a
                // failure or a silent non-numeric id.
                IsSaveGroupBusy = false;
            }
        }
    }
}
