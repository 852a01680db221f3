/*
 * Backs a tab for editing which organization contacts belong to one managed contact's personal
 * list. On construction it loads, in the background, the saved list from the service and the
 * organization's contacts, either handed in ready or streamed in chunks, into _initialMyContacts
 * and _allOrgContacts. ResetUI rebuilds the two bound collections from those fields on the UI
 * thread. MyContacts starts as the saved list, and AvailableContacts holds the remaining
 * organization contacts, narrowed by SearchString. Apply sends the whole edited list in one call,
 * then moves the saved baseline to match, or reloads it from the server when the call fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using MvvmHelpers;
using BaseViewModel = Infrastructure.Common.BaseViewModel;
using Prism.Commands;
using IxnenixException = Proxies.ProxyServices.IXNENIX.Local.IxnenixException;
using Infrastructure.Common.Enums;
using static Infrastructure.Localization.LocalizeMarkupExtension;
using static System.StringComparison;

namespace BusinessModules.ContactsModule.ViewModels
{
    internal class ManageContactContactListViewModel : BaseViewModel, IManagedCotnactTabVM
    {
        /// <summary>
        /// Organization contacts, appended from a background thread while the UI thread may take
        /// snapshots, so writes and SnapshotExcept lock on this list itself.
        /// </summary>
        private readonly List<IIxnenixContact> _allOrgContacts = new List<IIxnenixContact>();
        private readonly IITOService _ixnenix;
        /// <summary>
        /// Item1 is an already-loaded contact set and Item2 the task that finishes loading it; a
        /// null Item1 makes the tab stream contacts from the service instead.
        /// </summary>
        private readonly (IEnumerable<IIxnenixContact>, Task<bool>) _contactsDataFromMain;
        /// <summary>
        /// Cancelled in Dispose to stop the chunked organization load.
        /// </summary>
        private readonly CancellationTokenSource _contactDataCts = new CancellationTokenSource();
        /// <summary>
        /// True while an apply is in flight; CanApplyExe reads it to keep Apply disabled against a
        /// second submit.
        /// </summary>
        private bool _applying;
        /// <summary>
        /// Baseline of the last saved list, used to detect changes and to rebuild the UI; replaced
        /// wholesale on reload and edited in place after a successful apply.
        /// </summary>
        private List<IIxnenixContact> _initialMyContacts = new List<IIxnenixContact>();
        private string _searchString;
        private DelegateCommand _applyCommand;
        private DelegateCommand _resetCommand;
        private DelegateCommand _clearSearchNameTextCommand;
        private bool _isBusyTab;

        #region Properties

        public string SearchString {
            get => _searchString;
            set {
                // Ordinal comparison, so a change of letter case alone still counts as a change
                // and refilters the list.
                if (string.Equals(_searchString, value, Ordinal)) {
                    return;
                }

                _searchString = value;
                OnPropertyChanged(nameof(SearchString));
            }
        }

        /// <inheritdoc />
        public ObservableRangeCollection<IIxnenixContact> MyContacts { get; } =
            new ObservableRangeCollection<IIxnenixContact>();

        /// <inheritdoc />
        public ObservableRangeCollection<IIxnenixContact> AvailableContacts { get; } =
            new ObservableRangeCollection<IIxnenixContact>();

        /// <inheritdoc />
        public DelegateCommand ApplyCommand {
            get => _applyCommand;
            set {
                if (Equals(_applyCommand, value)) {
                    return;
                }

                _applyCommand = value;
                OnPropertyChanged(nameof(ApplyCommand));
            }
        }

        /// <inheritdoc />
        public DelegateCommand ResetCommand {
            get => _resetCommand;
            set {
                if (Equals(_resetCommand, value)) {
                    return;
                }

                _resetCommand = value;
                OnPropertyChanged(nameof(ResetCommand));
            }
        }

        /// <inheritdoc />
        public DelegateCommand ClearSearchNameTextCommand {
            get => _clearSearchNameTextCommand;
            set {
                if (Equals(_clearSearchNameTextCommand, value)) {
                    return;
                }

                _clearSearchNameTextCommand = value;
                OnPropertyChanged(nameof(ClearSearchNameTextCommand));
            }
        }

        /// <inheritdoc />
        public IDispatcherInformationService DispatchInfo { get; }
        
        /// <inheritdoc />
        public string TabHeader { get; }

        public bool IsBusyTab {
            get => _isBusyTab;
            set {
                if (_isBusyTab == value) {
                    return;
                }

                _isBusyTab = value;
                OnPropertyChanged(nameof(IsBusyTab));
            }
        }

        /// <inheritdoc />
        public IManagedContactTabsContainerVM ContainerVM { get; }

        #endregion

        public ManageContactContactListViewModel(IManagedContactTabsContainerVM container,
            IITOService ixnenix,
            IDispatcherInformationService dispatchInfo,
            (IEnumerable<IIxnenixContact>, Task<bool>) contactsData)
        {
            _ixnenix = ixnenix;
            _contactsDataFromMain = contactsData;
            ContainerVM = container;
            DispatchInfo = dispatchInfo;
            TabHeader = Localize("ManageContactContactsTabHeader_Lbl");

            // Every SearchString change rebuilds AvailableContacts from the current filter.
            this.OnPropertyChanges(c => c.SearchString)
                .Subscribe(FilterAvailableContacts);

            // Adding or removing from MyContacts changes ChangesMadeInUI, so Reset is
            // re-evaluated, and through CanResetUI so is Apply.
            MyContacts.Added()
                .Subscribe(_ => ResetCommand.RaiseCanExecuteChanged());

            MyContacts.Removed()
                .Subscribe(_ => ResetCommand.RaiseCanExecuteChanged());

            ClearSearchNameTextCommand = new DelegateCommand(() => SearchString = string.Empty);

            ApplyCommand = new DelegateCommand(ApplyCommandExec, CanApplyExe);

            ResetCommand = new DelegateCommand(ResetUI, CanResetUI);

            // Started without awaiting; Init catches and logs its own exceptions.
            Init().RunInBackground();
        }

        private async Task Init()
        {
            // Set before the first await so the busy state shows at once.
            IsBusyTab = true;
            
            try
            {
                // If the container could not retrieve its data, loading is skipped; the finally
                // block still runs ResetUI, which clears the busy state.
                var retrievedData = await ContainerVM.RetrieveDataTask.ConfigureAwait(false);
                if (!retrievedData)
                {
                    return;
                } 

                await RetrieveIxnenixDataAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                LoggerHelper.Error("init error, ", e, nameof(Init));
            }
            finally
            {
                // ResetUI sets IsBusyTab back to false, so every exit from Init leaves the tab not
                // busy.
                ResetUI();
            }
        }

        private async Task RetrieveIxnenixDataAsync()
        {
            await ContainerVM.RetrieveDataTask;

            try
            {
                // ConfigureAwait(false) lets the rest run off the UI thread, which is why each UI
                // update goes through ResetUI's dispatch.
                var initContacts = await _ixnenix.GetContactsAsync(ContainerVM.IxnenixManagedContact.Id)
                    .ConfigureAwait(false);
                _initialMyContacts = initContacts;
                // Shows the saved contacts before the organization list arrives; AvailableContacts
                // is empty or partial at this point.
                ResetUI(); // init call
            
                if (_contactsDataFromMain.Item1 != null)
                {
                    // Waits for the caller's load to finish so the copied set is complete.
                    await _contactsDataFromMain.Item2;
                    lock (_allOrgContacts) { _allOrgContacts.AddRange(_contactsDataFromMain.Item1); }
                }
                else
                {
                    bool firstChunk = true;
                    // The token ends this enumeration once the view model is disposed; the
                    // resulting OperationCanceledException is swallowed without a message.
                    _ixnenix
                        .YieldDetailedOrganizationSubscribersChunks(ContainerVM.IxnenixManagedContact
                            .OrganizationId, true, false, false, false, false, false, _contactDataCts.Token)
                        .ForEach(ch =>
                        {
                            // Locked because the UI thread may be filtering over this list at the
                            // same moment.
                            lock (_allOrgContacts) { _allOrgContacts.AddRange(ch); }
                            if (firstChunk)
                            {
                                ResetUI(); // update after first copmleted chunk
                                firstChunk = false;
                            }
                        });
                }
                // The managed contact cannot be listed as its own contact; removal uses the
                // contacts' Equals.
                lock (_allOrgContacts) { _allOrgContacts.Remove(ContainerVM.IxnenixManagedContact); }

                // Saved entries are matched to organization records by phone number. For example,
                // a saved entry with phone 100 takes Id, CreationTime and Name from the
                // organization record with phone 100, and an entry with no match keeps what the
                // service returned.
                _initialMyContacts.ForEach(contact =>
                {
                    var fullContact = _allOrgContacts
                        .FirstOrDefault(c => c.PhoneNumber == contact.PhoneNumber);

                    if (fullContact != null)
                    {
                        contact.Id = fullContact.Id;
                        contact.CreationTime = fullContact.CreationTime;
                        contact.Name = fullContact.Name;
                    }
                });

                ResetUI(); // update after retrieve additional data
            }
            
            catch (OperationCanceledException)
            {
            }
            
            catch (Exception e)
            {
                LoggerHelper.Error($"{e.Message} failed to load contacts from IXNENIX", nameof(RetrieveIxnenixDataAsync));
                // No ResetUI here; Init's finally block rebuilds the UI after this error.
                UserInteractionHelper.ShowInfoMessageAsync(Localize("ManageContactLoadContactsError_Msg"),
                    Localize("ManageContactLoadError_Title"), UserMessageOption.Ok);
            }
        }

        private bool CanApplyExe() => !_applying && ChangesMadeInUI();

        private bool CanResetUI()
        {
            // Side effect: each re-query of Reset also prompts a re-query of Apply, since both
            // depend on the same change state and the collection subscriptions raise only Reset.
            ApplyCommand.RaiseCanExecuteChanged();
            return ChangesMadeInUI();
        }

        /// <summary>
        /// Equality is by Contains on the loaded list, so a contact counts as unchanged only if it
        /// is the same instance (or equal under IIxnenixContact's Equals). A swap that keeps the count
        /// is still caught by the All check.
        /// </summary>
        private bool ChangesMadeInUI() => _initialMyContacts.Count != MyContacts.Count ||
                                          !MyContacts.All(_initialMyContacts.Contains);

        /// <summary>
        /// Safe to call from any thread, since the work is queued to the UI thread; any edits not
        /// yet applied are discarded.
        /// </summary>
        private void ResetUI()
        {
            OnUiThreadAsync(() =>
            {
                MyContacts.ReplaceRange(_initialMyContacts);
                // Available is the organization list minus the saved list, not minus the current
                // edits, because MyContacts is being reset to the baseline.
                AvailableContacts.ReplaceRange(SnapshotExcept(_initialMyContacts));
                ResetCommand.RaiseCanExecuteChanged();
                // Clearing the search fires FilterAvailableContacts through the SearchString
                // subscription when the text was not already empty.
                SearchString = string.Empty;
                IsBusyTab = false;
            });
        }

        private void FilterAvailableContacts(string s)
        {
            // Excludes the current MyContacts rather than the baseline, so contacts moved during
            // editing stay out of the available list.
            IEnumerable<IIxnenixContact> distincted = SnapshotExcept(MyContacts);
            AvailableContacts.ReplaceRange(distincted.Where(ContactFilter));
        }

        private List<IIxnenixContact> SnapshotExcept(IEnumerable<IIxnenixContact> exclude)
        {
            lock (_allOrgContacts)
            {
                // Except also drops duplicate entries; ToList runs inside the lock so enumeration
                // ends before chunk appends can resume.
                return _allOrgContacts.Except(exclude).ToList();
            }
        }

        private bool ContactFilter(IIxnenixContact arg)
        {
            // Empty or whitespace-only search shows every contact.
            if (string.IsNullOrWhiteSpace(SearchString))
            {
                return true;
            }

            // Name matching ignores case and phone matching is ordinal; for example, "ann" matches
            // a contact named "Anna", and "55" matches phone "0155".
            return arg.Name.IndexOf(SearchString, OrdinalIgnoreCase) >= 0
                   || arg.PhoneNumber.Contains(SearchString);
        }

        /// <summary>
        /// async void, so every exception is caught here rather than escaping to the caller.
        /// </summary>
        private async void ApplyCommandExec()
        {
            _applying = true;
            
            try
            {
                IsBusyTab = true;
                // A copy is sent so later edits in the UI cannot change the list mid-call.
                var addRes = await UpdateAllContactsAtOnce(MyContacts.ToList()).ConfigureAwait(false);
                if (addRes)
                {
                    UserInteractionHelper.NotifyUser(Localize("ManageContactApplyContactsSuccess_Msg"),
                        Localize("ApplySuccess_Title"), UserNotifyIcon.Success);
                }
            }
            
            catch (Exception e)
            {
                LoggerHelper.Error($"{e.Message} failed to apply changes to contact list for user",
                    nameof(ApplyCommandExec));
                UserInteractionHelper.ShowInfoMessageAsync(Localize("ManageContactApplyContactsError_Msg"),
                    Localize("ManageContactApplyError_Title"), UserMessageOption.Ok);
            }
            
            finally
            {
                // After success this shows the updated baseline, after failure the reloaded one;
                // _applying is cleared last.
                ResetUI();
                _applying = false;
            }
        }
        
        private async Task<bool> UpdateAllContactsAtOnce(List<IIxnenixContact> myContacts)
        {
            // The differences are captured before the await because MyContacts may change while
            // the call runs.
            var captureToAdd = MyContacts.Except(_initialMyContacts).ToList();
            var captureToRemove = _initialMyContacts.Except(MyContacts).ToList();
            try
            {
                var ownerId = ContainerVM.IxnenixManagedContact.Id;
                // The whole list is sent, not only the differences.
                var success = await _ixnenix.UpdatePersonalContactsAsync(ownerId, myContacts)
                    .ConfigureAwait(false);
                if (success)
                {
                    if (captureToAdd.Any())
                    {
                        // Example: baseline [A,B] with edits [B,C] gives add [C] and remove [A];
                        // the baseline becomes [A,B,C], then [B,C].
                        _initialMyContacts.AddRange(captureToAdd);
                    }

                    if (captureToRemove.Any())
                    {
                        captureToRemove.ForEach(cToRemove => { _initialMyContacts.Remove(cToRemove); });
                    }
                }
                else
                {
                    // Reloads the baseline from the server so the UI reflects what is actually
                    // stored.
                    await ResetInitialMyContacts(); // if add contacts failed
                    LoggerHelper.Error($"Add contacts at once failed, ownerId={ownerId}", nameof(UpdateAllContactsAtOnce));
                    // One message per direction, so a failed mix of additions and removals shows
                    // two messages.
                    if (captureToAdd.Any())
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(Localize("ManageContactAddContactError_Msg"),
                            Localize("ManageContactAddContactError_Title"), UserMessageOption.Ok);
                    }

                    if (captureToRemove.Any())
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(Localize("ManageContactRemoveContactError_Msg"),
                            Localize("ManageContactRemoveContactError_Title"), UserMessageOption.Ok);
                    }
                }

                return success;
            }
            catch (Exception ex)
            {
                // Stays empty unless the service supplies a localized reason.
                var ixnenixErrMsg = string.Empty;
                // Appends the server's localized reason to the message when an IxnenixException
                // provides one.
                if (ex is IxnenixException ixnenixEx && !string.IsNullOrEmpty(ixnenixEx.LocalizedErrorMessage))
                {
                    ixnenixErrMsg = Environment.NewLine + ixnenixEx.LocalizedErrorMessage;
                }

                await ResetInitialMyContacts(); // if add contacts failed
                LoggerHelper.Error("Add/Remove contacts at once error", ex,
                    nameof(UpdateAllContactsAtOnce));
                if (captureToAdd.Any())
                {
                    UserInteractionHelper.ShowInfoMessageAsync(
                        Localize("ManageContactAddContactError_Msg") + ixnenixErrMsg,
                        Localize("ManageContactAddContactError_Title"), UserMessageOption.Ok);
                }

                if (captureToRemove.Any())
                {
                    UserInteractionHelper.ShowInfoMessageAsync(
                        Localize("ManageContactRemoveContactError_Msg") + ixnenixErrMsg,
                        Localize("ManageContactRemoveContactError_Title"), UserMessageOption.Ok);
                }

                return false;
            }
        }
        
        /// <summary>
        /// Replaces the baseline with the server's list and rebuilds the UI; a failed fetch is
        /// ignored and the previous baseline is kept.
        /// </summary>
        private async Task ResetInitialMyContacts()
        {
            try
            {
                var initContacts = await _ixnenix.GetContactsAsync(ContainerVM.IxnenixManagedContact.Id)
                    .ConfigureAwait(false);
                _initialMyContacts = initContacts;

                _initialMyContacts.ForEach(contact =>
                {
                    // Same phone-number enrichment as the initial load, so reloaded entries carry
                    // the organization's Id, CreationTime and Name.
                    var fullContact = _allOrgContacts
                        .FirstOrDefault(c => c.PhoneNumber == contact.PhoneNumber);

                    if (fullContact != null)
                    {
                        contact.Id = fullContact.Id;
                        contact.CreationTime = fullContact.CreationTime;
                        contact.Name = fullContact.Name;
                    }
                });
            }
            catch
            {
                // ignored
            }
            finally
            {
                ResetUI();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Stops any chunk loading still running before base disposal.
            _contactDataCts.Cancel();
            base.Dispose(disposing);
        }
    }
}
