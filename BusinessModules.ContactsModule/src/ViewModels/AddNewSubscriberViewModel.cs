/*
 * Backs a form for creating a subscriber: it validates the typed display name, password and phone
 * number, lets the user move contacts and groups between "available" and "selected" lists, and
 * submits everything through `_ixnenix.AddNewSubscriberAsync`. The constructor starts `Init` in
 * the background. `Init` waits on the container's retrieval tasks, fills the available lists on
 * the UI thread from the container's shared collections, and then subscribes to their
 * Added/Removed streams to keep the lists in step. `AddContactOrGroupToNewSubscriber` and the
 * delete-bubble command move items between paired lists by `Id`. The property setters and
 * `SaveCanExecuteMethod` decide when saving is enabled. After a successful save the new subscriber
 * is added to the container's contact collection, and `CloseAddSubscriberViewExec` resets the
 * form.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Localization;
using IprsHandler;

namespace BusinessModules.ContactsModule.ViewModels
{
    /// <summary>
    /// Each Available/Selected pair acts as one pool. An item is removed from one list when it is
    /// added to the other, so closing the view or deleting a bubble puts it back where it came
    /// from.
    /// </summary>
    public class AddNewSubscriberViewModel : BaseViewModel    
    {
        /// <summary>
        /// Used to load the license templates and to create and fetch the subscriber.
        /// </summary>
        private readonly IITOService _ixnenix;
        private readonly IManageTabsContainerVM _containerVM;
        /// <summary>
        /// Domain part of the dispatcher's own SIP name. It is computed once in the constructor and
        /// sent with every new subscriber.
        /// </summary>
        private readonly string _sipDomain;

        /// <summary>
        /// These tokens are only handed to `Task.Run` in `Init`. `Task.Run` honours a token only
        /// before its delegate starts, and the delegates themselves never check it.
        /// </summary>
        private readonly CancellationToken _groupRadioAndConferenceCancellation;
        private readonly CancellationToken _groupOrgContactCancellation;

        #region Properties

        #region String Properties

        private string _displayName;
        /// <summary>
        /// The setter keeps the old value when the new one is rejected. It also rewrites
        /// `PrefixSip` whenever a value is accepted.
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (string.Equals(_displayName, value, StringComparison.Ordinal))
                {
                    return;
                }

                var isEmptyOrNull = string.IsNullOrEmpty(value);

                // Null or empty clears the name. Otherwise the name must be one or more
                // characters, none of which is \ / : * ? " < > |. For example "Team A" passes and
                // "A/B" is rejected.
                if (isEmptyOrNull || (Regex.IsMatch(value, @"^[^\\/:*?""<>|]+$")))
                {
                    _displayName = value;
                    OnPropertyChanged(nameof(DisplayName));

                    // Trims only spaces at the ends, then turns the inner spaces into underscores,
                    // e.g. " Field Unit 3 " becomes "Field_Unit_3". An empty or null name gives an
                    // empty prefix.
                    PrefixSip = isEmptyOrNull ? string.Empty : value.Trim(' ').Replace(' ', '_');
                }
                else
                {
                    // The message is not awaited. The stored value stays unchanged and no change
                    // notification is raised for the rejected input.
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("ManageContactInvalidDisplayNameError_Msg"),
                        LocalizeMarkupExtension.Localize<string>("InvalidDisplayNameError_Title"), UserMessageOption.Ok);
                }

                // Raised on both the accepted and the rejected path, because
                // `SaveCanExecuteMethod` reads `DisplayName`.
                SaveNewSubscriberCommand.RaiseCanExecuteChanged();
            }
        }

        private string _prefixSip;
        /// <summary>
        /// Normally written only by the `DisplayName` setter. Setting it directly is overwritten
        /// the next time the name changes.
        /// </summary>
        public string PrefixSip
        {
            get { return _prefixSip; }
            set
            {
                if (string.Equals(_prefixSip, value, StringComparison.Ordinal))
                {
                    return;
                }
                _prefixSip = value;
                OnPropertyChanged(nameof(PrefixSip));
            }
        }

        private bool _isMobileSubscriber;
        /// <summary>
        /// When true, `SaveCanExecuteMethod` requires a phone number and the save sends it. When
        /// false, an empty phone string is sent.
        /// </summary>
        public bool IsMobileSubscriber
        {
            get { return _isMobileSubscriber; }
            set
            {
                if (_isMobileSubscriber == value) return;

                _isMobileSubscriber = value;
                OnPropertyChanged(nameof(IsMobileSubscriber));

                SaveNewSubscriberCommand.RaiseCanExecuteChanged();
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }

            set
            {
                if (string.Equals(_password, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Any whitespace character anywhere rejects the whole value: "ab c" or a trailing
                // tab is refused, and the previous password is kept.
                if (string.IsNullOrEmpty(value) || !value.Any(char.IsWhiteSpace))
                {
                    _password = value;
                    OnPropertyChanged(nameof(Password));
                }
                else
                {
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("ManageContactInvalidPasswordError_Msg"),
                        LocalizeMarkupExtension.Localize<string>("InvalidPasswordError_Title"), UserMessageOption.Ok);
                }

                SaveNewSubscriberCommand.RaiseCanExecuteChanged();
            }
        }

        private string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Only ASCII-style digit strings of any length are accepted, so "+123" or "12-34"
                // is refused. The minimum length is enforced separately in `SaveCanExecuteMethod`.
                if (string.IsNullOrEmpty(value) || Regex.IsMatch(value, @"^\d+$"))
                {
                    _phoneNumber = value;
                    OnPropertyChanged(nameof(PhoneNumber));
                }
                else
                {
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("InvalidPhoneNumberError_Msg"),
                        LocalizeMarkupExtension.Localize<string>("InvalidPhoneNumberError_Title"), UserMessageOption.Ok);
                }

                SaveNewSubscriberCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Bool Properties

        private bool _isShown;
        /// <summary>
        /// Set to false by `CloseAddSubscriberViewExec`. Nothing in this class sets it to true.
        /// </summary>
        public bool IsShown
        {
            get { return _isShown; }
            set
            {
                if (_isShown == value)
                {
                    return;
                }

                _isShown = value;
                OnPropertyChanged(nameof(IsShown));
            }
        }

        private bool _isSaveNewSubscriberBusy;
        /// <summary>
        /// Guards `SaveNewSubscriberExecAsync` against re-entry while a save is in flight, and is
        /// also one of the `SaveCanExecuteMethod` conditions.
        /// </summary>
        public bool IsSaveNewSubscriberBusy
        {
            get { return _isSaveNewSubscriberBusy; }
            set
            {
                if (_isSaveNewSubscriberBusy == value)
                {
                    return;
                }

                _isSaveNewSubscriberBusy = value;
                OnPropertyChanged(nameof(IsSaveNewSubscriberBusy));
            }
        }

        #endregion

        #region DelegateCommands

        public DelegateCommand CloseAddSubscriberViewCommand { get; }
        public DelegateCommand SaveNewSubscriberCommand { get; }

        #endregion

        #region Datalists

        #region AvailableRoles

        private ObservableCollection<IIxnenixRole> _availableRoles;
        /// <summary>
        /// Replaced as a whole by `Init` once role data is ready, then updated in place by the role
        /// Added/Removed subscriptions.
        /// </summary>
        public ObservableCollection<IIxnenixRole> AvailableRoles
        {
            get { return _availableRoles; }
            set
            {
                if (Equals(_availableRoles, value))
                {
                    return;
                }

                _availableRoles = value;
                OnPropertyChanged(nameof(AvailableRoles));
            }
        }

        #endregion

        #region SelectedRole
        
        private IIxnenixRole _selectedRole;
        public IIxnenixRole SelectedRole
        {
            get { return _selectedRole; }
            set
            {
                if (Equals(_selectedRole, value))
                {
                    return;
                }

                _selectedRole = value;
                OnPropertyChanged(nameof(SelectedRole));
            }
        }

        #endregion

        #region AvailableLicenses

        private ObservableCollection<IIxnenixLicenseViewModel> _availableLicenses;
        /// <summary>
        /// Stays null until `UpdateLicensesFromIxnenix` gets at least one template. While it is
        /// null, `SelectedLicense` is null too and saving stays disabled.
        /// </summary>
        public ObservableCollection<IIxnenixLicenseViewModel> AvailableLicenses
        {
            get { return _availableLicenses; }
            set
            {
                if (Equals(_availableLicenses, value))
                {
                    return;
                }

                _availableLicenses = value;
                OnPropertyChanged(nameof(AvailableLicenses));
            }
        }

        #endregion

        #region SelectedLicense
        
        private IIxnenixLicenseViewModel _selectedLicense;
        public IIxnenixLicenseViewModel SelectedLicense
        {
            get { return _selectedLicense; }
            set
            {
                if (Equals(_selectedLicense, value))
                {
                    return;
                }

                _selectedLicense = value;
                OnPropertyChanged(nameof(SelectedLicense));
            }
        }

        #endregion

        #region AvailableContacts

        /// <summary>
        /// Starts as an empty collection, so adding or deleting bubbles works before `Init`
        /// replaces it.
        /// </summary>
        private ObservableCollection<IIxnenixContact> _availableContacts = new ObservableCollection<IIxnenixContact>();
        public ObservableCollection<IIxnenixContact> AvailableContacts
        {
            get { return _availableContacts; }
            private set
            {
                if (Equals(_availableContacts, value))
                {
                    return;
                }

                _availableContacts = value;
                OnPropertyChanged(nameof(AvailableContacts));
            }
        }

        #endregion

        #region SelectedContacts

        private ObservableCollection<IIxnenixContact> _selectedContacts = new ObservableCollection<IIxnenixContact>();
        public ObservableCollection<IIxnenixContact> SelectedContacts
        {
            get { return _selectedContacts; }
            set
            {
                if (Equals(_selectedContacts, value))
                {
                    return;
                }

                _selectedContacts = value;
                OnPropertyChanged(nameof(SelectedContacts));
            }
        }
        
        #endregion
        #region AvailableRadioAndConferenceGroups

        /// <summary>
        /// Filled from the same source as the muted list. A group can therefore be offered in both
        /// lists, but `AddContactOrGroupToNewSubscriber` allows it in only one selected list at a
        /// time.
        /// </summary>
        private ObservableCollection<IIxnenixGroup> _availableRadioAndConferenceGroups = new ObservableCollection<IIxnenixGroup>();
        public ObservableCollection<IIxnenixGroup> AvailableRadioAndConferenceGroups
        {
            get { return _availableRadioAndConferenceGroups; }
            set
            {
                if (Equals(_availableRadioAndConferenceGroups, value))
                {
                    return;
                }

                _availableRadioAndConferenceGroups = value;
                OnPropertyChanged(nameof(AvailableRadioAndConferenceGroups));
            }
        }

        #endregion

        #region AvailableMutedRadioAndConferenceGroups

        /// <summary>
        /// Holds the same groups as `AvailableRadioAndConferenceGroups`, offered for selection as
        /// mic-muted groups. This is chosen through the `isMicMutedGroups` flag.
        /// </summary>
        private ObservableCollection<IIxnenixGroup> _availableMutedRadioAndConferenceGroups = new ObservableCollection<IIxnenixGroup>();

        public ObservableCollection<IIxnenixGroup> AvailableMutedRadioAndConferenceGroups
        {
            get { return _availableMutedRadioAndConferenceGroups; }
            set
            {
                if (Equals(_availableMutedRadioAndConferenceGroups, value))
                {
                    return;
                }

                _availableMutedRadioAndConferenceGroups = value;
                OnPropertyChanged(nameof(AvailableMutedRadioAndConferenceGroups));
            }
        }

        #endregion

        #region SelectedRadioAndConferenceGroups

        private ObservableCollection<IIxnenixGroup> _selectedRadioAndConferenceGroups = new ObservableCollection<IIxnenixGroup>();
        public ObservableCollection<IIxnenixGroup> SelectedRadioAndConferenceGroups
        {
            get { return _selectedRadioAndConferenceGroups; }
            set
            {
                if (Equals(_selectedRadioAndConferenceGroups, value))
                {
                    return;
                }

                _selectedRadioAndConferenceGroups = value;
                OnPropertyChanged(nameof(SelectedRadioAndConferenceGroups));
            }
        }

        #endregion

        #region SelectedMutedRadioAndConferenceGroups

        private ObservableCollection<IIxnenixGroup> _selectedMutedRadioAndConferenceGroups = new ObservableCollection<IIxnenixGroup>();
        public ObservableCollection<IIxnenixGroup> SelectedMutedRadioAndConferenceGroups
        {
            get { return _selectedMutedRadioAndConferenceGroups; }
            set
            {
                if (Equals(_selectedMutedRadioAndConferenceGroups, value))
                {
                    return;
                }

                _selectedMutedRadioAndConferenceGroups = value;
                OnPropertyChanged(nameof(SelectedMutedRadioAndConferenceGroups));
            }
        }

        #endregion

        #region AvailableOrgContactGroups

        private ObservableCollection<IIxnenixGroup> _availableOrgContactGroups = new ObservableCollection<IIxnenixGroup>();
        public ObservableCollection<IIxnenixGroup> AvailableOrgContactGroups
        {
            get { return _availableOrgContactGroups; }
            set
            {
                if (Equals(_availableOrgContactGroups, value))
                {
                    return;
                }

                _availableOrgContactGroups = value;
                OnPropertyChanged(nameof(AvailableOrgContactGroups));
            }
        }

        #endregion

        #region SelectedOrgContactGroups

        private ObservableCollection<IIxnenixGroup> _selectedOrgContactGroups = new ObservableCollection<IIxnenixGroup>();
        public ObservableCollection<IIxnenixGroup> SelectedOrgContactGroups
        {
            get { return _selectedOrgContactGroups; }
            set
            {
                if (Equals(_selectedOrgContactGroups, value))
                {
                    return;
                }

                _selectedOrgContactGroups = value;
                OnPropertyChanged(nameof(SelectedOrgContactGroups));
            }
        }

        /// <summary>
        /// Takes either a contact or a group. Any other argument type is ignored by
        /// `DeleteContactOrGroupFromNewSubscriberExec`.
        /// </summary>
        public DelegateCommand<object> DeleteBubbleCommand { get; }

        #endregion

        #endregion

        #endregion

        #region Constructor(s)

        public AddNewSubscriberViewModel(IManageTabsContainerVM containerVM, IDispatcherInformationService dis, IITOService ixnenix,
            CancellationToken groupRadioAndConference,
            CancellationToken groupOrgContact)
        {
            _ixnenix = ixnenix;
            _containerVM = containerVM;
            // For a SIP name of the form name@host this keeps only host. If there is no '@',
            // `IndexOf` gives -1, the start index becomes 0 and the whole SIP name is kept.
            _sipDomain = dis.StoredDetails.UserSipName.Substring(dis.StoredDetails.UserSipName.IndexOf('@') + 1);

            _groupRadioAndConferenceCancellation = groupRadioAndConference;
            _groupOrgContactCancellation = groupOrgContact;

            // The commands must exist before any property setter runs, because the
            // `IsMobileSubscriber`, `DisplayName`, `Password` and `PhoneNumber` setters all call
            // `SaveNewSubscriberCommand.RaiseCanExecuteChanged`.
            SaveNewSubscriberCommand = new DelegateCommand(SaveNewSubscriberExecAsync, SaveCanExecuteMethod);
            CloseAddSubscriberViewCommand = new DelegateCommand(CloseAddSubscriberViewExec);
            DeleteBubbleCommand = new DelegateCommand<object>(DeleteContactOrGroupFromNewSubscriberExec);

            // Defaults the form to a mobile subscriber, so a phone number is needed before saving.
            // `CloseAddSubscriberViewExec` restores the same default.
            IsMobileSubscriber = true;

            // Not awaited, so the constructor returns at once. Failures inside `Init` are caught
            // and logged there.
            Init().RunInBackground();
        }

        #endregion

        #region Private Methods

        #region CommandMethods

        /// <summary>
        /// Resets the form after a cancel or a successful save. Each selected list is emptied back
        /// into its own available list.
        /// </summary>
        private void CloseAddSubscriberViewExec()
        {
            // Each setter accepts null, so all three fields clear. The `DisplayName` setter also
            // empties `PrefixSip`.
            DisplayName = PhoneNumber = Password = null;
            IsMobileSubscriber = true;
            IsShown = false;

            // Add back previously selected items to their relative availables lists
            if (SelectedRadioAndConferenceGroups.Any())
            {
                // The items are appended at the end, so the available lists do not keep their
                // original order after a round trip.
                AvailableRadioAndConferenceGroups.AddRange(SelectedRadioAndConferenceGroups);
                SelectedRadioAndConferenceGroups.Clear();
            }

            if (SelectedMutedRadioAndConferenceGroups.Any())
            {
                AvailableMutedRadioAndConferenceGroups.AddRange(SelectedMutedRadioAndConferenceGroups);
                SelectedMutedRadioAndConferenceGroups.Clear();
            }

            if (SelectedOrgContactGroups.Any())
            {
                AvailableOrgContactGroups.AddRange(SelectedOrgContactGroups);
                SelectedOrgContactGroups.Clear();
            }

            if (SelectedContacts.Any())
            {
                AvailableContacts.AddRange(SelectedContacts);
                SelectedContacts.Clear();
            }
        }

        /// <summary>
        /// Removes one bubble from the selection. The selected item is found by `Id`, not by
        /// reference, so a different instance with the same `Id` still matches.
        /// </summary>
        private void DeleteContactOrGroupFromNewSubscriberExec(object selectedContactOrGroup)
        {
            if (selectedContactOrGroup is IIxnenixContact contactToRemove)
            {
                var itemToRemove = SelectedContacts.FirstOrDefault(contact => contact.Id == contactToRemove.Id);

                if (itemToRemove != null)
                {
                    AvailableContacts.Add(itemToRemove);
                    SelectedContacts.Remove(itemToRemove);
                }
            }
            else if (selectedContactOrGroup is IIxnenixGroup groupToRemove)
            {
                // Contact-type groups live only in the org-contact lists. Every other group type
                // belongs to the radio-and-conference pair.
                if (groupToRemove.Type == GroupType.ContactGroup)
                {
                    var itemToRemove = SelectedOrgContactGroups.FirstOrDefault(g => g.Id == groupToRemove.Id);

                    if (itemToRemove != null)
                    {
                        AvailableOrgContactGroups.Add(itemToRemove);
                        SelectedOrgContactGroups.Remove(itemToRemove);
                    }
                }
                else
                {
                    // The regular list is tried first and the muted list only if no match is found
                    // there. This relies on a group never sitting in both selected lists.
                    var itemToRemove = SelectedRadioAndConferenceGroups.FirstOrDefault(g => g.Id == groupToRemove.Id);

                    if (itemToRemove != null)
                    {
                        AvailableRadioAndConferenceGroups.Add(itemToRemove);
                        SelectedRadioAndConferenceGroups.Remove(itemToRemove);
                    }
                    else
                    {
                        var itemToRemoveFromMutedGroup = SelectedMutedRadioAndConferenceGroups.FirstOrDefault(g => g.Id == groupToRemove.Id);

                        if (itemToRemoveFromMutedGroup != null)
                        {
                            AvailableMutedRadioAndConferenceGroups.Add(itemToRemoveFromMutedGroup);
                            SelectedMutedRadioAndConferenceGroups.Remove(itemToRemoveFromMutedGroup);
                        }
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs five loads in parallel, then wires change subscriptions. The subscriptions are set
        /// up only after every load has finished without throwing.
        /// </summary>
        private async Task Init()
        {
            try
            {
                // If any task faults or is cancelled, `WhenAll` throws into the catch below. In
                // that case none of the Added/Removed subscriptions are made.
                await Task.WhenAll(
                    Task.Run(async () =>
                    {
                        // The container's task reports whether its data was retrieved. On false
                        // the list keeps its empty initial collection.
                        if (await _containerVM.RetrieveContactDataTask.ConfigureAwait(false))
                        {
                            OnUiThread(() =>
                            {
                                // A new collection is built from a snapshot of the shared list, so
                                // later changes reach this view only through the subscriptions
                                // below.
                                AvailableContacts = new ObservableCollection<IIxnenixContact>(_containerVM.AllOrgIxnenixContacts);
                            });
                        }
                    }),
                    Task.Run(UpdateLicensesFromIxnenix),
                    Task.Run(async () =>
                    {
                        if (await _containerVM.RetrieveGroupDataTask.ConfigureAwait(false))
                        {
                            OnUiThread(() =>
                            {
                                // Two separate collections are built so that moving a group in one
                                // pair does not alter the other pair.
                                AvailableRadioAndConferenceGroups = new ObservableCollection<IIxnenixGroup>(_containerVM.AllOrgIxnenixGroups);
                                AvailableMutedRadioAndConferenceGroups = new ObservableCollection<IIxnenixGroup>(_containerVM.AllOrgIxnenixGroups);
                            });
                        }
                    }, _groupRadioAndConferenceCancellation),
                    Task.Run(async () =>
                    {
                        if (await _containerVM.RetrieveOclGroupDataTask.ConfigureAwait(false))
                        {
                            OnUiThread(() =>
                            {
                                AvailableOrgContactGroups = new ObservableCollection<IIxnenixGroup>(_containerVM.AllOrgIxnenixOclGroups);
                            });
                        }
                    }, _groupOrgContactCancellation),
                    Task.Run(async () =>
                    {
                        if (await _containerVM.RetrieveRoleDataTask.ConfigureAwait(false))
                        {
                            OnUiThread(() =>
                            {
                                AvailableRoles = new ObservableCollection<IIxnenixRole>(_containerVM.AllOrgIxnenixRoles);
                                // Prefers the first role whose name contains "subscriber" in any
                                // case, e.g. "Field Subscriber", and otherwise takes the first
                                // role. With no roles it is null, which keeps saving disabled.
                                SelectedRole = AvailableRoles.FirstOrDefault(r => r.Name.IndexOf("subscriber", StringComparison.OrdinalIgnoreCase) >= 0) ?? AvailableRoles.FirstOrDefault();
                            });
                        }
                    }));


                // init subscription of data for views on data change.

                _containerVM.AllOrgIxnenixRoles.Added()
                    .Subscribe(list =>
                    {
                        // These handlers are gated on the matching retrieval task having
                        // completed. Events whose list is empty are ignored.
                        if (_containerVM.RetrieveRoleDataTask.IsCompleted && list.Any())
                        {
                            AvailableRoles.AddRange(list);
                        }
                    });

                _containerVM.AllOrgIxnenixRoles.Removed()
                    .Subscribe(list =>
                    {
                        if (_containerVM.RetrieveRoleDataTask.IsCompleted && list.Any())
                        {
                            // Removal uses the collection's own equality. `SelectedRole` is not
                            // cleared here if it is the removed role.
                            list.ForEach(roleToDelete => AvailableRoles.Remove(roleToDelete));
                        }
                    });

                _containerVM.AllOrgIxnenixContacts.Added()
                    .Subscribe(list =>
                    {
                        if (_containerVM.RetrieveContactDataTask.IsCompleted && list.Any())
                        {
                            // New contacts are only appended to the available list. This includes
                            // the subscriber this form just created, which
                            // `SaveNewSubscriberExecAsync` adds to `AllOrgIxnenixContacts`.
                            AvailableContacts.AddRange(list);
                        }
                    });

                _containerVM.AllOrgIxnenixGroups.Added()
                    .Subscribe(list =>
                    {
                        if (_containerVM.RetrieveGroupDataTask.IsCompleted && list.Any())
                        {
                            AvailableRadioAndConferenceGroups.AddRange(list);
                            AvailableMutedRadioAndConferenceGroups.AddRange(list);
                        }
                    });

                _containerVM.AllOrgIxnenixOclGroups.Added()
                    .Subscribe(list =>
                    {
                        if (_containerVM.RetrieveOclGroupDataTask.IsCompleted && list.Any())
                        {
                            AvailableOrgContactGroups.AddRange(list);
                        }
                    });

                _containerVM.AllOrgIxnenixGroups.Removed()
                    .Subscribe(list =>
                    {
                        if (_containerVM.RetrieveGroupDataTask.IsCompleted && list.Any())
                        {
                            list.ForEach(groupToDelete =>
                            {
                                // A deleted group is taken out of whichever list of each pair
                                // holds it, so it cannot be submitted after it is gone.
                                if (SelectedRadioAndConferenceGroups.Contains(groupToDelete))
                                {
                                    SelectedRadioAndConferenceGroups.Remove(groupToDelete);
                                }
                                else
                                {
                                    AvailableRadioAndConferenceGroups.Remove(groupToDelete);
                                }

                                if (SelectedMutedRadioAndConferenceGroups.Contains(groupToDelete))
                                {
                                    SelectedMutedRadioAndConferenceGroups.Remove(groupToDelete);
                                }
                                else
                                {
                                    AvailableMutedRadioAndConferenceGroups.Remove(groupToDelete);
                                }
                            });
                        }
                    });

                _containerVM.AllOrgIxnenixOclGroups.Removed()
                    .Subscribe(list =>
                    {
                        if (_containerVM.RetrieveOclGroupDataTask.IsCompleted && list.Any())
                        {
                            list.ForEach(groupToDelete =>
                            {
                                // Same rule for org-contact groups: remove it from the selected
                                // list if chosen, otherwise from the available list.
                                if (SelectedOrgContactGroups.Contains(groupToDelete))
                                {
                                    SelectedOrgContactGroups.Remove(groupToDelete);
                                }
                                else
                                {
                                    AvailableOrgContactGroups.Remove(groupToDelete);
                                }
                            });
                        }
                    });
            }
            catch (Exception ex)
            {
                // Logging is the only reaction. The lists keep whatever was filled before the
                // failure.
                LoggerHelper.Error("init error, failed to load AddNewSubscriberViewModel data to UI", ex);
            }
        }

        /// <summary>
        /// Runs through `Task.Run` inside `Init`, so the property setters here run on a pool
        /// thread, unlike the other loads, which go through `OnUiThread`.
        /// </summary>
        private async Task UpdateLicensesFromIxnenix()
        {
            var results = await _ixnenix.GetLicenseTemplatesAsync();

            // A null or empty result leaves `AvailableLicenses` and `SelectedLicense` untouched.
            if (results != null && results.Any())
            {
                AvailableLicenses = new ObservableCollection<IIxnenixLicenseViewModel>(results);
                // An exact, case-sensitive match on the template name "PTT" is preferred, and
                // otherwise the first template is used.
                SelectedLicense = AvailableLicenses.FirstOrDefault(license => license.TemplateName == "PTT") ?? AvailableLicenses.FirstOrDefault();
            }
        }

        private bool SaveCanExecuteMethod()
        {
            // All of these must hold. For a mobile subscriber the phone must also be at least 7
            // characters, so "123456" blocks saving and "1234567" allows it. Because the setter
            // accepts digits only, this means at least 7 digits.
            return !IsSaveNewSubscriberBusy && !string.IsNullOrEmpty(DisplayName) && !string.IsNullOrEmpty(Password) &&
                   SelectedRole != null && SelectedLicense != null &&
                   (!IsMobileSubscriber || (!string.IsNullOrEmpty(PhoneNumber) && PhoneNumber.Length >= 7)); //7 is little commonly used as minimum global phone number length.
        }

        /// <summary>
        /// `async void` because it is a command handler. Exceptions thrown after an await are not
        /// caught here, and in that case the busy flag stays set.
        /// </summary>
        private async void SaveNewSubscriberExecAsync()
        {
            // Ignores a second click that arrives while the first save is still running.
            if (IsSaveNewSubscriberBusy) return;

            IsSaveNewSubscriberBusy = true;

            // A license that grants dispatcher permission, paired with a role that has none, needs
            // confirmation. The save continues only when the dialog returns Yes; any other result
            // clears the busy flag and stops.
            if (SelectedLicense.Permission.Dispatcher && !SelectedRole.IsExistDispatcherPermission)
            {
                if (await UserInteractionHelper
                    .ShowMessageAsync(LocalizeMarkupExtension.Localize<string>("DispatcLicenceWithoutRole_Msg"),
                        LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"), UserMessageOption.CancelOkButtons)
                    .ConfigureAwait(true) != System.Windows.MessageBoxResult.Yes)
                {
                    IsSaveNewSubscriberBusy = false;
                    return;
                }
            }

            // The phone number is sent only for mobile subscribers, and the selected lists are
            // copied with `ToList` so the request does not see later UI edits.
            var (error, success, newSubscriberId) =
                    await _ixnenix.AddNewSubscriberAsync((DisplayName, _containerVM.OrganizationId, Password, IsMobileSubscriber ? PhoneNumber : string.Empty,
                                                        SelectedLicense.Permission, SelectedRole.Id, SelectedContacts.ToList(),
                                                        SelectedRadioAndConferenceGroups.ToList(), SelectedMutedRadioAndConferenceGroups.ToList(), SelectedOrgContactGroups.ToList(),
                                                        IsMobileSubscriber, _sipDomain));

            if (success)
            {
                // The created subscriber is fetched again by the returned id. Adding it to the
                // shared contact collection is what lets the other views, and this form's contact
                // subscription, pick it up.
                var newSubscriber = await _ixnenix.GetSubscriberAsync(newSubscriberId);
                _containerVM.AllOrgIxnenixContacts.Add(newSubscriber);

                // Built before `CloseAddSubscriberViewExec` runs, because closing sets
                // `DisplayName` to null. The phone shown comes from the fetched subscriber, not
                // from the form.
                UserInteractionHelper.NotifyUser($"{LocalizeMarkupExtension.Localize<string>("AddNewSubscriberSuccess_Part1_Msg")} {DisplayName} ({LocalizeMarkupExtension.Localize<string>("PhoneNumber_Lbl")}: {newSubscriber.PhoneNumber})",
                    LocalizeMarkupExtension.Localize<string>("AddNewSubscriberSuccess_Title"),
                    UserNotifyIcon.Info);

                // Closing only happens on success. After a failure the form keeps its entries so
                // the user can correct them and retry.
                CloseAddSubscriberViewExec();
            }
            else
            {
                // An empty or null error string is replaced by the localized unknown-reason text.
                UserInteractionHelper.ShowInfoMessageAsync(string.IsNullOrEmpty(error) ? LocalizeMarkupExtension.Localize<string>("UnknownReason_Msg") : error, LocalizeMarkupExtension.Localize<string>("ErrAddUser_Title"),
                    UserMessageOption.Ok);
            }

            // Reached on both the success and the failure path. The early return after the
            // dispatcher-confirmation prompt clears the flag itself.
            IsSaveNewSubscriberBusy = false;
        }

        /// <summary>
        /// Moves one contact or group from its available list to its selected list, matching by
        /// `Id`. The `isMicMutedGroups` flag chooses the muted pair for non-contact groups and is
        /// ignored for contacts and contact-type groups.
        /// </summary>
        public void AddContactOrGroupToNewSubscriber(IIxnenixContactOrGroup selectedContactOrGroup, bool isMicMutedGroups = false)
        {
            if (selectedContactOrGroup is IIxnenixContact selectedContact)
            {
                var contact = AvailableContacts.FirstOrDefault(c => c.Id == selectedContact.Id);

                // The item must still be available and not already selected, so a repeated call
                // for the same `Id` does nothing.
                if (contact != null && !SelectedContacts.Select(c => c.Id).Contains(contact.Id))
                {
                    SelectedContacts.Add(contact);
                    AvailableContacts.Remove(contact);
                }
            }
            else if (selectedContactOrGroup is IIxnenixGroup selectedGroup)
            {
                if (selectedGroup.Type == GroupType.ContactGroup)
                {
                    var group = AvailableOrgContactGroups.FirstOrDefault(g => g.Id == selectedGroup.Id);

                    if (group != null && !SelectedOrgContactGroups.Select(g => g.Id).Contains(group.Id))
                    {
                        SelectedOrgContactGroups.Add(group);
                        AvailableOrgContactGroups.Remove(group);
                    }
                }
                else if (isMicMutedGroups)
                {
                    // Muted branch: the group is taken from the muted available list. Any copy of
                    // it in the regular selected list is then moved back to the regular available
                    // list.
                    var group = AvailableMutedRadioAndConferenceGroups.FirstOrDefault(g => g.Id == selectedGroup.Id);

                    if (group != null && !SelectedMutedRadioAndConferenceGroups.Select(g => g.Id).Contains(group.Id))
                    {
                        SelectedMutedRadioAndConferenceGroups.Add(group);
                        AvailableMutedRadioAndConferenceGroups.Remove(group);

                        // only allow once instance of each group to be added to a new subscriber
                        if (SelectedRadioAndConferenceGroups.Contains(group))
                        {
                            // `Contains` here compares by the collection's own equality, not by
                            // `Id` as the lookups above do.
                            SelectedRadioAndConferenceGroups.Remove(group);
                            AvailableRadioAndConferenceGroups.Add(group);
                        }
                    }
                }
                else
                {
                    // Regular branch, mirroring the muted one. A group selected here is pulled out
                    // of the muted selection and returned to the muted available list.
                    var group = AvailableRadioAndConferenceGroups.FirstOrDefault(g => g.Id == selectedGroup.Id);

                    if (group != null && !SelectedRadioAndConferenceGroups.Select(g => g.Id).Contains(group.Id))
                    {
                        SelectedRadioAndConferenceGroups.Add(group);
                        AvailableRadioAndConferenceGroups.Remove(group);

                        // only allow once instance of each group to be added to a new subscriber
                        if (SelectedMutedRadioAndConferenceGroups.Contains(group))
                        {
                            SelectedMutedRadioAndConferenceGroups.Remove(group);
                            AvailableMutedRadioAndConferenceGroups.Add(group);
                        }
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
