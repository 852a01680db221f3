/*
 * Backs a tab that lists the organization's subscribers from the container's shared contact
 * collection, filters them by a search string, and lets the user delete, clone, add or edit them.
 * Init waits on the container's retrieval signal and rebuilds the list as batches arrive. Once
 * retrieval has completed, additions to ContainerVM.AllOrgIxnenixContacts and edits of
 * SearchString both go to FilterContacts through a 500 ms throttle wrapper. Deletion and cloning
 * call the IXNENIX service, update the shared collection and report results through
 * UserInteractionHelper. The add panel and the edit panel are kept apart: opening one closes the
 * other.
 */
using Infrastructure.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Localization;
using MvvmHelpers;
using BaseViewModel = Infrastructure.Common.BaseViewModel;
using Prism.Commands;
using Prism.Regions;
using Proxies.ProxyServices;
using CommonServiceLocator;
using Proxies.ProxyServices.IXNENIX.Local;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class ManageSubscribersTabViewModel : BaseViewModel, IManageTabVM
    {
        #region private fields

        /// <summary>
        /// Token passed in by the creator. Init uses it both as a wait handle and as a cancellation
        /// check while it watches contact retrieval.
        /// </summary>
        private CancellationToken _contactCancellation;
        private readonly IITOService _ixnenix;
        private readonly IPTXService _iprs;
        private readonly IDispatcherInformationService _dispatchInfo;
        /// <summary>
        /// Rebuilds the unfiltered list during loading, for every batch after the first. Init's
        /// finally block also calls it once more.
        /// </summary>
        private readonly MethodThrottleWrapper _resetUiThrottle;
        /// <summary>
        /// Runs FilterContacts. It is fed by the collection's Added notifications, SearchString
        /// changes and successful deletions.
        /// </summary>
        private readonly MethodThrottleWrapper _filterRequest;
        
        private string _clonedName;
        private string _clonedPhone;
        /// <summary>
        /// Set while a clone request is running, so that a second execution of the command returns
        /// at once instead of starting a parallel clone.
        /// </summary>
        private bool _isCloneBusy;

        #endregion

        #region Public and internal properties and indexers

        public IManageTabsContainerVM ContainerVM { get; }

        private bool _isBusyTab = false;
        /// <summary>
        /// True from the start of Init until the first ResetUI, and for the duration of a delete
        /// run. Init also reads it to tell the first data batch from later ones.
        /// </summary>
        public bool IsBusyTab
        {
            get => _isBusyTab;
            private set
            {
                if (_isBusyTab == value) return;
                _isBusyTab = value;
                OnPropertyChanged(() => IsBusyTab);
            }
        }

        private bool _isBusyBackground = false;
        /// <summary>
        /// True while more contact batches are still expected after the list has first been shown.
        /// It is cleared in Init's finally block.
        /// </summary>
        public bool IsBusyBackground
        {
            get => _isBusyBackground;
            private set
            {
                if (_isBusyBackground == value) return;
                _isBusyBackground = value;
                OnPropertyChanged(() => IsBusyBackground);
            }
        }

        private string _searchString = string.Empty;
        /// <summary>
        /// Raising the change here is what drives filtering. The constructor subscribes to this
        /// property and calls the filter once retrieval has completed.
        /// </summary>
        public string SearchString
        {
            get => _searchString;
            set
            {
                if (string.Equals(_searchString, value, StringComparison.Ordinal)) return;
                _searchString = value;
                OnPropertyChanged(() => SearchString);
            }
        }

        private ObservableRangeCollection<IIxnenixContact> _selectedSubscribersItems = new ObservableRangeCollection<IIxnenixContact>();
        /// <summary>
        /// Cleared by every FilterContacts run. DeleteSubscribersAsyncExec copies it before
        /// removing anything.
        /// </summary>
        public ObservableRangeCollection<IIxnenixContact> SelectedSubscribersItems
        {
            get => _selectedSubscribersItems;
            set
            {
                if (Equals(_selectedSubscribersItems, value)) return;
                _selectedSubscribersItems = value;
                OnPropertyChanged(() => SelectedSubscribersItems);
            }
        }

        private ObservableRangeCollection<IIxnenixContact> _availableSubscribers = new ObservableRangeCollection<IIxnenixContact>();
        /// <summary>
        /// Filled only through ReplaceRange, with all contacts during loading and with the filtered
        /// set afterwards, sorted in both cases.
        /// </summary>
        public ObservableRangeCollection<IIxnenixContact> AvailableSubscribers
        {
            get => _availableSubscribers;
            set
            {
                if (Equals(_availableSubscribers, value)) return;
                _availableSubscribers = value;
                OnPropertyChanged(() => AvailableSubscribers);
            }
        }

        #endregion
        #region Commands

        private DelegateCommand _clearSearchNameTextCommand;
        public DelegateCommand ClearSearchNameTextCommand
        {
            get => _clearSearchNameTextCommand;
            set
            {
                if (Equals(_clearSearchNameTextCommand, value)) return;
                _clearSearchNameTextCommand = value;
                OnPropertyChanged(() => ClearSearchNameTextCommand);
            }
        }

        public DelegateCommand CloseMangeSubscriberViewCommand { get; }
        public DelegateCommand<object> DeleteSubscribersCommand { get; }
        public DelegateCommand<object> ShowMangeSubscriberViewCommand { get; }
        private AddNewSubscriberViewModel _addNewSubscriberDataContext;
        public AddNewSubscriberViewModel AddNewSubscriberDataContext
        {
            get => _addNewSubscriberDataContext;
            set
            {
                if (Equals(_addNewSubscriberDataContext, value)) return;
                _addNewSubscriberDataContext = value;
                OnPropertyChanged(() => AddNewSubscriberDataContext);
            }
        }

        private ManagedContactContainerVM _manageSubscriberDataContext;
        public ManagedContactContainerVM ManageSubscriberDataContext
        {
            get => _manageSubscriberDataContext;
            set
            {
                if (Equals(_manageSubscriberDataContext, value)) return;
                _manageSubscriberDataContext = value;
                OnPropertyChanged(() => ManageSubscriberDataContext);
            }
        }

        public DelegateCommand<object> CloneSubscriberCommand { get; }

        /// <summary>
        /// Name for the copy made by CloneSubscriberCommand. CloneSubscriberCommandCanExec applies
        /// the same character rule to it.
        /// </summary>
        public string ClonedName
        {
            get => _clonedName;
            set
            {
                if (string.Equals(_clonedName, value, StringComparison.Ordinal)) return;
                _clonedName = value;
                OnPropertyChanged(() => ClonedName);
                // The value is stored and announced before this check, so an invalid name stays in
                // the property while the exception carries the localized message. Empty or
                // whitespace values skip the check. Any of \ / : * ? " < > | fails it, for example
                // "a/b".
                if (!String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value) && !Regex.IsMatch(value, "^[^\\\\/:*?\"<>|]+$"))
                {
                    throw new Exception(LocalizeMarkupExtension.Localize<string>("ManageContactInvalidDisplayNameError_Msg", "", ""));
                }
            }
        }

        public string ClonedPhone
        {
            get => _clonedPhone;
            set
            {
                if (string.Equals(_clonedPhone, value, StringComparison.Ordinal)) return;
                _clonedPhone = value;
                OnPropertyChanged(() => ClonedPhone);
                // Only digits pass: "0123" is accepted, "01-23" throws. As with the name, the
                // value is already stored when the exception is raised.
                if (!String.IsNullOrEmpty(value) && !String.IsNullOrWhiteSpace(value) && !Regex.IsMatch(value, "^\\d+$"))
                {
                    throw new Exception(LocalizeMarkupExtension.Localize<string>("InvalidPhoneNumberError_Msg", "", ""));
                }
            }
        }

        public DelegateCommand ShowOrHideAddCommand { get; }

        #endregion

        #region constructor

        /// <summary>
        /// Takes three cancellation tokens. The first is used here for contact loading, and the
        /// other two go only to the add panel's view model. The final step starts Init without
        /// awaiting it, so the constructor returns while loading continues.
        /// </summary>
        public ManageSubscribersTabViewModel(IManageTabsContainerVM container, IDispatcherInformationService dispatchInfoService,
            IITOService ixnenixService, IPTXService iprs,
            CancellationToken contactCancellationToken, 
            CancellationToken groupRadioAndConferenceCancellationToken, 
            CancellationToken groupOrgContactCancellationToken)

        {
            _contactCancellation = contactCancellationToken;
            _dispatchInfo = dispatchInfoService;
            _ixnenix = ixnenixService;
            _iprs = iprs;
            ContainerVM = container; 
            _resetUiThrottle = new MethodThrottleWrapper(ResetUI, TimeSpan.FromMilliseconds(750), true);
            _filterRequest = new MethodThrottleWrapper(FilterContacts, TimeSpan.FromMilliseconds(500), true);

            // Additions made while retrieval is still running are ignored here, because Init's
            // loop already rebuilds the list for each batch.
            ContainerVM.AllOrgIxnenixContacts.Added().Subscribe(list =>
            {
                if (ContainerVM.RetrieveContactDataTask.IsCompleted)
                {
                    _filterRequest.Call();
                }
            });
            this.OnPropertyChanges(t => t.SearchString).Subscribe(s =>
            {
                if (ContainerVM.RetrieveContactDataTask.IsCompleted)
                {
                    _filterRequest.Call();
                }
            });

            // The add panel is created once and reused. Only its IsShown flag toggles, unlike the
            // edit panel, which is rebuilt for each contact.
            AddNewSubscriberDataContext = new AddNewSubscriberViewModel(ContainerVM, _dispatchInfo, _ixnenix, groupRadioAndConferenceCancellationToken, groupOrgContactCancellationToken);
            ClearSearchNameTextCommand = new DelegateCommand(() => { SearchString = string.Empty; });
            DeleteSubscribersCommand = new DelegateCommand<object>(DeleteSubscribersAsyncExec);
            ShowMangeSubscriberViewCommand = new DelegateCommand<object>(ManageIxnenixContactExec);
            // ObservesProperty makes Prism re-query CloneSubscriberCommandCanExec whenever
            // ClonedName or ClonedPhone raises a change.
            CloneSubscriberCommand = new DelegateCommand<object>(CloneSubscriberCommandExecAsync, CloneSubscriberCommandCanExec)
                .ObservesProperty(() => ClonedName)
                .ObservesProperty(() => ClonedPhone);
                
            CloseMangeSubscriberViewCommand =  new DelegateCommand(CloseManageExe);
            ShowOrHideAddCommand = new DelegateCommand(ShowOrHideAddExec);
            Init().RunInBackground();
        }

        /// <summary>
        /// Toggles the add panel. When it opens, an open edit panel is closed first, so at most one
        /// of the two panels is shown.
        /// </summary>
        private void ShowOrHideAddExec()
        {
            if (AddNewSubscriberDataContext.IsShown)
            {
                AddNewSubscriberDataContext.IsShown = !AddNewSubscriberDataContext.IsShown;
                AddNewSubscriberDataContext.CloseAddSubscriberViewCommand.Execute();
            }
            else
            {
                // The edit context is null until a contact has been opened once, so a missing
                // context counts as closed.
                if (ManageSubscriberDataContext?.IsShown ?? false)
                {
                    CloseMangeSubscriberViewCommand.Execute();
                }
                AddNewSubscriberDataContext.IsShown = !AddNewSubscriberDataContext.IsShown;
            }
        }

        /// <summary>
        /// The edit context is disposed when its panel closes. It must be non-null at this point,
        /// so this runs only after ManageIxnenixContactExec has assigned a context.
        /// </summary>
        private void CloseManageExe()
        {
            ManageSubscriberDataContext.IsShown = false;
            ManageSubscriberDataContext.Dispose();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the edit panel for the contact passed as the command parameter. Anything that is
        /// not an IxnenixContact is ignored.
        /// </summary>
        private void ManageIxnenixContactExec(object subscriberMouseOverToEditObj)
        {
            var subscriber = subscriberMouseOverToEditObj as IxnenixContact;
            if (subscriber is null)
            {
                return;
            }

            ulong managedContactId;
            // The managed-contact id comes from the phone number when it parses as an unsigned
            // number, and from Id otherwise. For example, phone "12345" gives 12345, while phone
            // "abc" or a null phone gives subscriber.Id.
            managedContactId = subscriber.PhoneNumber == null
                ? subscriber.Id
                : ulong.TryParse(subscriber.PhoneNumber, out var tryManagedContactId)
                    ? tryManagedContactId
                    : subscriber.Id;

            // If the contacts manager service cannot be resolved, or returns no contact, the
            // method stops and no panel opens.
            var managedContact = CommonServiceLocator.ServiceLocator.Current.TryResolve<IContactsManagerPrismService>()
                ?.GetContactOrCreate(managedContactId);
            if (managedContact is null)
            {
                return;
            }
            managedContact.Name = subscriber.Name;
            // Setting null first raises a change for the empty value before the new context is
            // assigned. Bindings therefore drop the previous context even when the new one is
            // assigned at once.
            ManageSubscriberDataContext = null;
            ManageSubscriberDataContext = new ManagedContactContainerVM(managedContact, _dispatchInfo, _ixnenix, _iprs, (ContainerVM.AllOrgIxnenixContacts, ContainerVM.RetrieveContactDataTask), (ContainerVM.AllOrgIxnenixGroups, ContainerVM.RetrieveGroupDataTask), (ContainerVM.AllOrgIxnenixOclGroups, ContainerVM.RetrieveOclGroupDataTask), (ContainerVM.AllOrgIxnenixRoles, ContainerVM.RetrieveRoleDataTask))
            {
                IsShown = true
            };
            // Going through ShowOrHideAddCommand closes the add panel via its close command, which
            // keeps the two panels apart.
            if (AddNewSubscriberDataContext.IsShown)
            {
                ShowOrHideAddCommand.Execute();
            }
        }

        /// <summary>
        /// Deletes the selected subscribers plus the one passed as parameter. Each removal is sent
        /// to the service one after another, and the outcome is summed up in a single message.
        /// </summary>
        private async void DeleteSubscribersAsyncExec(object subscriberMouseOverobj)
        {
            // Copied into a new list because FilterContacts clears SelectedSubscribersItems, and a
            // successful removal ends in a filter call.
            List<IIxnenixContact> subscribersToDelete = SelectedSubscribersItems?.Any() == true ? new List<IIxnenixContact>(SelectedSubscribersItems) : new List<IIxnenixContact>();
            // The parameter is added only when it is not already selected, so the same contact is
            // never deleted twice. With no selection and no valid parameter, the method returns
            // before asking the user.
            if (subscriberMouseOverobj is IxnenixContact subscriberMouseOver && !subscribersToDelete.Contains(subscriberMouseOver))
            {
                subscribersToDelete.Add(subscriberMouseOver);
            }
            if (subscribersToDelete.Count == 0)
            {
                return;
            }
            var namesBuilder = new StringBuilder();
            subscribersToDelete.ForEach(c => namesBuilder.Append(c.Name).Append(", "));
            // The names are joined as "Ann, Bo, ", and the last two characters are removed, giving
            // "Ann, Bo". The loop below is reached only when the user answers Yes.
            if (await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>("DeleteSubscribersConfirmation_Start_Txt", "", "") + " " + namesBuilder.Remove(namesBuilder.Length - 2, 2) +".",
                    LocalizeMarkupExtension.Localize<string>("ConfirmationTitle", "", ""), UserMessageOption.YesNo).ConfigureAwait(true) != MessageBoxResult.Yes)
            {
                return;
            }

            IsBusyTab = true;

            string successesMsg = LocalizeMarkupExtension.Localize<string>("DeleteSubscribersSuccess_Start_Msg", "", "") + ": ";
            string failuresMsg = LocalizeMarkupExtension.Localize<string>("DeleteSubscribersFailure_Start_Msg", "", "") + ": ";
            string ixnenixErrMsg = String.Empty;
            string resultMessage = string.Empty;
            var hasSuccesses = false;
            var hasFailures = false;
            foreach (var subscriberToDelete in subscribersToDelete)
            {
                try
                {
                    // The service's false result and a thrown exception both count as failures.
                    // Only a true result removes the contact.
                    if (await _ixnenix.RemoveSubscriberAsync(subscriberToDelete.Id.ToString()))
                    {
                        hasSuccesses = true;
                        successesMsg += subscriberToDelete.Name + ", ";
                        // Removal from the shared collection does not trigger the Added
                        // subscription, so the list is refreshed through the explicit filter call
                        // after the loop.
                        ContainerVM.AllOrgIxnenixContacts.Remove(subscriberToDelete);
                    }
                    else
                    {
                        hasFailures = true;
                        failuresMsg += subscriberToDelete.Name + ", ";
                        LoggerHelper.Error($"RemoveSubscriberAsync failed " +
                            $"personalSubscriberId={subscriberToDelete.Id}, personalSubscriberName={subscriberToDelete.Name}",
                            "DeleteSubscribersAsyncExec");
                    }
                }
                catch (Exception ex)
                {
                    // Only the first localized IXNENIX error is kept and shown, even when several
                    // deletions fail for different reasons.
                    if (string.IsNullOrEmpty(ixnenixErrMsg) && ex is IxnenixException ixnenixEx)
                    {
                        ixnenixErrMsg = ixnenixEx.LocalizedErrorMessage;
                    }
                    hasFailures = true;
                    failuresMsg += subscriberToDelete.Name + ", ";
                    LoggerHelper.Error($"RemoveSubscriberAsync failed " +
                        $"personalSubscriberId={subscriberToDelete.Id}, personalSubscriberName={subscriberToDelete.Name}" , ex,
                        "DeleteSubscribersAsyncExec");
                }
            }

            // Builds the message from up to two parts: a line listing successes, then a line
            // listing failures followed by the reason. Each list has its trailing ", " replaced
            // with ".".
            if (hasSuccesses)
            {
                _filterRequest.Call();
                resultMessage = successesMsg.Remove(successesMsg.Length - 2, 2) + ".";
            }

            if (hasFailures)
            {
                // The newline is added only when a success line already precedes it. The reason is
                // the kept IXNENIX message, or the localized unknown-reason text if none was
                // captured.
                resultMessage += (String.IsNullOrEmpty(resultMessage)? "" : Environment.NewLine)
                                + failuresMsg.Remove(failuresMsg.Length - 2, 2) + "." + Environment.NewLine
                                + (String.IsNullOrEmpty(ixnenixErrMsg) ? LocalizeMarkupExtension.Localize<string>("UnknownReason_Msg", "", "") : ixnenixErrMsg);
            }

            IsBusyTab = false;

            // Any failure produces a dialog that needs OK. A clean run gets only an information
            // notification.
            if (hasFailures)
            {
                UserInteractionHelper.ShowInfoMessageAsync(resultMessage, LocalizeMarkupExtension.Localize<string>("DeleteSubscribers_Title", "", ""), UserMessageOption.Ok);
            }
            else
            {
                UserInteractionHelper.NotifyUser(resultMessage, LocalizeMarkupExtension.Localize<string>("DeleteSubscribers_Title", "", ""), UserNotifyIcon.Information);
            }
        }

        /// <summary>
        /// Follows the container's contact retrieval. It waits up to 10 seconds at a time for the
        /// next-batch signal or for cancellation, and refreshes the list for each batch. It stops
        /// when retrieval has completed or a wait times out, then awaits the retrieval task itself.
        /// All errors, including cancellation, are only logged.
        /// </summary>
        private async Task Init()
        {
            IsBusyTab = true;
            try
            {
                while (true)
                {
                    var eventThatSignaledIndex = 0;
                    await Task.Run(() =>
                    {
                        // WaitAny returns 0 for the data signal, 1 for cancellation, or
                        // WaitTimeout after 10 seconds without either.
                        eventThatSignaledIndex = WaitHandle.WaitAny(
                            new[] { ContainerVM.OngoingRetrieveContactData, _contactCancellation.WaitHandle },
                            TimeSpan.FromSeconds(10));
                    }, _contactCancellation);

                    if (eventThatSignaledIndex == 1) throw new OperationCanceledException(_contactCancellation);
                    if (_contactCancellation.IsCancellationRequested)
                    {
                        _contactCancellation.ThrowIfCancellationRequested();
                    }
                    // A 10-second pause also ends the loop, even if retrieval is still running.
                    // Later batches then reach the list only through the Added subscription, after
                    // the task completes.
                    if (eventThatSignaledIndex == WaitHandle.WaitTimeout || ContainerVM.RetrieveContactDataTask.IsCompleted)
                    {
                        break;
                    }
                    // The signal is reset before the list is rebuilt, so a batch arriving during
                    // the rebuild sets it again for the next wait.
                    ContainerVM.OngoingRetrieveContactData.Reset();
                    // On the first batch, IsBusyTab is still true. The list is rebuilt at once,
                    // which clears IsBusyTab, and the background indicator is switched on. Later
                    // batches go through the 750 ms wrapper.
                    if (IsBusyTab)
                    {
                        await Task.Yield();
                        ResetUI();
                        IsBusyBackground = true;
                    }
                    else
                    {
                        _resetUiThrottle.Call();
                    }
                }

                // Awaited so that a failed retrieval task surfaces here and is logged by the catch
                // block below.
                await ContainerVM.RetrieveContactDataTask.ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                LoggerHelper.Error("init error in manageSubscribersTab, ", exception, "Init");
            }
            finally
            {
                // Always ends with one more rebuild, so the list reflects the final collection
                // even after a timeout, a failure or cancellation.
                IsBusyBackground = false;
                _resetUiThrottle.Call();
            }
        }

        /// <summary>
        /// Shows every contact, sorted by the contacts' own default ordering, without applying
        /// SearchString. Replacement errors are logged, and the busy flag is cleared either way.
        /// </summary>
        private void ResetUI()
        {
            List<IIxnenixContact> contacts = new List<IIxnenixContact>(ContainerVM.AllOrgIxnenixContacts);
            contacts.Sort();
            try
            {
                AvailableSubscribers.ReplaceRange(contacts);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(ResetUI));
            }
            IsBusyTab = false;
        }
        /// <summary>
        /// Whitespace-only or empty search text matches everything. Otherwise a contact matches
        /// when the text appears, ignoring case, in its name, phone, client version, client type,
        /// state or formatted creation time. Null phone, version or creation time count as no
        /// match. For example, "12" matches phone "5512".
        /// </summary>
        private bool ContactFilter(IIxnenixContact contact)
        {
            if (string.IsNullOrWhiteSpace(SearchString) ||
                contact.Name.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                (contact.PhoneNumber?.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0) == true ||
                (contact.ClientVersion?.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0) == true ||
                contact.ClientType.FriendlyString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                contact.State.FriendlyString().IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                contact.CreationTime?.ToString(UIElements.DateTimeStringFormat).IndexOf(this.SearchString, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds AvailableSubscribers from the shared collection using ContactFilter. The
        /// selection is cleared first, so every refresh drops it. A null collection leaves the
        /// current list as it is.
        /// </summary>
        private void FilterContacts()
        {
            SelectedSubscribersItems?.Clear();
            if (ContainerVM.AllOrgIxnenixContacts == null) { return; }
            var contacts = ContainerVM.AllOrgIxnenixContacts.Where(ContactFilter).ToList();
            contacts.Sort();
            try
            {
                AvailableSubscribers.ReplaceRange(contacts);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(FilterContacts));
            }
        }

        /// <summary>
        /// Creates a new subscriber that copies the source contact's password, permission, admin
        /// role, personal contacts, radio and conference groups and OCL groups, but uses ClonedName
        /// and, for mobile subscribers, ClonedPhone.
        /// </summary>
        private async void CloneSubscriberCommandExecAsync(object subscriberMouseOverToEditObj)
        {
            if (_isCloneBusy)
            {
                return;
            }
            _isCloneBusy = true;

            if (subscriberMouseOverToEditObj is IxnenixContact ixnenixContact)
            {
                try
                {
                    var srcContactId = ixnenixContact.Id;
                    // Keeps the text after the first '@'. "name@domain" gives "domain", and a
                    // value without '@' is kept whole, because IndexOf returns -1.
                    var sipDomain = ixnenixContact.Sip.Substring(ixnenixContact.Sip.IndexOf('@') + 1);
                    // A subscriber counts as mobile when its phone number differs from its Id as
                    // text. Only then is ClonedPhone sent; otherwise an empty phone is passed.
                    var isMobileSubscriber = ixnenixContact.PhoneNumber != ixnenixContact.Id.ToString();
                    var groups = await GetRadioAndConferenceGroups(srcContactId);
                    // Groups are split by the mic-muted flag. The false key holds unmuted
                    // memberships and the true key muted ones. A missing key becomes an empty list
                    // in the call below.
                    var splittedAllMutedAndNotMutedGroups = groups?.GroupBy(g => g.IsMicMutedManagedContactInGroup).ToDictionary(x => x.Key, z => z.ToArray());
                    // The tuple's awaited arguments run left to right, so personal contacts are
                    // fetched before OCL groups. A null AdminRoleId throws here and ends in the
                    // catch block, which shows the unknown-reason message.
                    var dstSubscriberData = await _ixnenix.AddNewSubscriberAsync((ClonedName, ContainerVM.OrganizationId, ixnenixContact.Password,
                        isMobileSubscriber ? ClonedPhone : String.Empty, ixnenixContact.License.Permission, ixnenixContact.AdminRoleId.Value,
                        await GetPersonalContacts(srcContactId),
                        (splittedAllMutedAndNotMutedGroups?.ContainsKey(false) == true ? splittedAllMutedAndNotMutedGroups[false].ToList() : new List<IIxnenixGroup>()),
                        (splittedAllMutedAndNotMutedGroups?.ContainsKey(true) == true ? splittedAllMutedAndNotMutedGroups[true].ToList() : new List<IIxnenixGroup>()),
                        await GetOclGroups(srcContactId), isMobileSubscriber, sipDomain));

                    if (dstSubscriberData.isSucceeded)
                    {
                        var newSubscriber = await _ixnenix.GetSubscriberAsync(dstSubscriberData.createdContactId);
                        // Adding to the shared collection triggers the Added subscription, which
                        // refreshes the filtered list once retrieval has completed.
                        ContainerVM.AllOrgIxnenixContacts.Add(newSubscriber);

                        UserInteractionHelper.NotifyUser($"{LocalizeMarkupExtension.Localize<string>("AddNewSubscriberSuccess_Part1_Msg", "", "")} {newSubscriber.Name} ({LocalizeMarkupExtension.Localize<string>("PhoneNumber_Lbl", "", "")}: {newSubscriber.PhoneNumber})", LocalizeMarkupExtension.Localize<string>("AddNewSubscriberSuccess_Title", "", ""), UserNotifyIcon.Information);
                    }
                    else
                    {
                        // Shows the service's failure text, or the localized unknown reason when
                        // that text is empty.
                        UserInteractionHelper.ShowInfoMessageAsync(String.IsNullOrEmpty(dstSubscriberData.failureOption) ? LocalizeMarkupExtension.Localize<string>("UnknownReason_Msg", "", "") : dstSubscriberData.failureOption, LocalizeMarkupExtension.Localize<string>("ErrAddUser_Title", "", ""), UserMessageOption.Ok);
                    }
                } 
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex, nameof(CloneSubscriberCommandExecAsync));
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("UnknownReason_Msg", "", ""), LocalizeMarkupExtension.Localize<string>("ErrAddUser_Title", "", ""), UserMessageOption.Ok);
                }
                finally
                {
                    _isCloneBusy = false;
                }
            }

            // Also clears the flag when the parameter was not an IxnenixContact, because the
            // finally block runs only inside the type check.
            _isCloneBusy = false;
        }

        private bool CloneSubscriberCommandCanExec(object subscriberMouseOverToEditObj)
        {
            // Requires a name that is not blank and has none of \ / : * ? " < > |. A digits-only
            // phone is needed only for mobile sources, where the phone differs from the Id text. A
            // source with Id 7 and phone "7" needs no phone.
            if (subscriberMouseOverToEditObj is IxnenixContact ixnenixContact)
                return !string.IsNullOrWhiteSpace(ClonedName) && Regex.IsMatch(ClonedName, "^[^\\\\/:*?\"<>|]+$")
                    && (ixnenixContact.PhoneNumber == ixnenixContact.Id.ToString() || 
                        (!string.IsNullOrWhiteSpace(ClonedPhone)) && Regex.IsMatch(ClonedPhone, "^\\d+$"));
                return false;
        }

        /// <summary>
        /// Returns an empty list when the service call throws, so the clone still proceeds without
        /// personal contacts. The failure is only logged.
        /// </summary>
        private async Task<List<IIxnenixContact>> GetPersonalContacts(ulong contactId)
        {
            try
            {
                return await _ixnenix.GetContactsAsync(contactId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"clone user: cannot add personal contacts to next user: contactId={contactId}, {e.Message}", e, nameof(GetPersonalContacts));
                return new List<IIxnenixContact>();
            }
        }

        /// <summary>
        /// Returns an empty list when the service call throws, so the clone proceeds without radio
        /// or conference memberships.
        /// </summary>
        private async Task<List<IIxnenixGroup>> GetRadioAndConferenceGroups(ulong contactId)
        {
            try
            {
                return await _ixnenix.GetContactGroupsAsync(contactId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"clone user: cannot add next user to radio and conference groups: contactId={contactId}, {e.Message}", e, nameof(GetRadioAndConferenceGroups));
                return new List<IIxnenixGroup>();
            }
        }

        /// <summary>
        /// Returns an empty list when the service call throws, so the clone proceeds without OCL
        /// group memberships.
        /// </summary>
        private async Task<List<IIxnenixGroup>> GetOclGroups(ulong contactId)
        {
            try
            {
                return await _ixnenix.GetSubscriberContactListGroupsAsync(contactId).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"clone user: cannot add next user to OCL groups: contactId={contactId}, {e.Message}", e, nameof(GetOclGroups));
                return new List<IIxnenixGroup>();
            }
        }

    }

    #endregion
}
