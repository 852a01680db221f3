/*
 * Loads report headers and checklists from the WFM data service, lets the user mark one header as
 * default or change its checklist, and sends those edits to the WFM proxy as one batch. Three
 * pieces of state work together: ReportHeadersOld is the snapshot from the server, ReportHeaders
 * holds the editable items built from it, and ReportHeadersUpdated lists the items that differ
 * from the snapshot. _defaultHeaderId tracks which header is the default, and the edit, save and
 * delete paths all update it. Adding, cloning and deleting go straight to the proxy, and the lists
 * change only when the matching WFM events arrive. The constructor wires the commands and event
 * subscriptions, then starts the initial load in the background.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.WFM;
using Prism.Commands;
using Prism.Events;

namespace BusinessModules.WfmModule.ViewModels {
    public class WfmReportHeadersViewModel : BaseViewModel, IClearSearchDataContext {
        #region Fields

        /// <summary>
        /// get access to wfm data provider
        /// </summary>
        private WfmDataProviderService _wfmData;

        private bool _isBusyUserHeadersTab;

        /// <summary>
        /// proxy communication WFM Manager server
        /// </summary>
        private readonly IWfmProxyService _wfmProxy;

        /// <summary>
        /// Id of the header currently treated as the default. A header becomes the new default when
        /// its IsDefault is set and its Id differs from this value.
        /// </summary>
        private object _defaultHeaderId;

        /// <summary>
        /// id of one of default incidence type Achievements
        /// </summary>
        private object _defaultHeaderLogId;

        /// <summary>
        /// Editable headers shown in the view. Property changes on its items drive the change
        /// tracking in ReportHeadersOnCollectionChanged.
        /// </summary>
        private TrulyObservableCollection<ReportHeaderViewModel> _incidenceTypes;

        private ObservableCollection<ChecklistViewModel> _checklists;

        /// <summary>
        /// Pending edits: headers whose default flag or checklist differs from the snapshot. The
        /// update command sends each one and then clears the list.
        /// </summary>
        private ObservableCollection<ReportHeaderViewModel> _wfmHeaderUpdated;

        /// <summary>
        /// Snapshot of the headers as last loaded or saved. It is the baseline for deciding whether
        /// an edit is still pending.
        /// </summary>
        private TrulyObservableCollection<ReportHeaderViewModel> _wfmHeaderslDbCopy;

        private bool _isAddReportHeaderShown;

        private ReportHeaderViewModel _newReportHeader = new ReportHeaderViewModel();

        private DelegateCommand _delegateSaveNewCommand;

        private ICommand _cmdShowOrHideHeader;

        private DelegateCommand _delegateCommand;

        private ICommand _cmdDeleteReportHeader;

        private ChecklistViewModel _selectedCheckList = new ChecklistViewModel();

        private DelegateCommand<object> _cloneCommand;

        /// <summary>
        /// Starts empty, so the clone command is disabled until a name is entered.
        /// </summary>
        private string _cloneName = string.Empty;

        #endregion

        #region Action

        public event Action ClearSearch;

        #endregion

        #region Properties

        /// <summary>
        /// Get/Set ReportHeader list
        /// </summary>
        public TrulyObservableCollection<ReportHeaderViewModel> ReportHeaders {
            get { return _incidenceTypes; }
            set {
                if (Equals(ReportHeaders, value)) {
                    return;
                }

                _incidenceTypes = value;
                OnPropertyChanged(() => ReportHeaders);
            }
        }

        /// <summary>
        /// Get/Set all checklist
        /// </summary>
        public ObservableCollection<ChecklistViewModel> Checklists {
            get { return _checklists; }
            set {
                if (Equals(Checklists, value)) {
                    return;
                }

                _checklists = value;
                OnPropertyChanged(() => Checklists);
            }
        }

        /// <summary>
        /// Get/Set items updated from fields
        /// </summary>
        public ObservableCollection<ReportHeaderViewModel> ReportHeadersUpdated {
            get { return _wfmHeaderUpdated; }
            set {
                if (Equals(ReportHeadersUpdated, value)) {
                    return;
                }

                _wfmHeaderUpdated = value;
                OnPropertyChanged(() => ReportHeadersUpdated);
            }
        }

        /// <summary>
        /// Get/Set old ReportHeaders items
        /// </summary>
        public TrulyObservableCollection<ReportHeaderViewModel> ReportHeadersOld {
            get { return _wfmHeaderslDbCopy; }
            set {
                if (Equals(ReportHeadersOld, value)) {
                    return;
                }

                _wfmHeaderslDbCopy = value;
                OnPropertyChanged(() => ReportHeadersOld);
            }
        }

        public WfmDataProviderService WfmData {
            get { return _wfmData; }
            set {
                if (Equals(_wfmData, value)) {
                    return;
                }

                _wfmData = value;
                OnPropertyChanged(() => WfmData);
            }
        }

        /// <summary>
        /// Get/Set that field are bussy to update
        /// </summary>
        public bool IsBusyUserHeadersTab {
            get => _isBusyUserHeadersTab; set {
                if (_isBusyUserHeadersTab == value) {
                    return;
                }

                _isBusyUserHeadersTab = value;
                OnPropertyChanged(() => IsBusyUserHeadersTab);
            }
        }

        /// <summary>
        /// Get/Set bind to show or hide Add new reportHeader
        /// </summary>
        public bool IsAddReportHeaderShown {
            get => _isAddReportHeaderShown;
            set {
                if (_isAddReportHeaderShown == value) {
                    return;
                }

                _isAddReportHeaderShown = value;
                OnPropertyChanged(() => IsAddReportHeaderShown);
            }
        }

        /// <summary>
        /// Get/Set Bind to add new reportHeader parameters
        /// </summary>
        public ReportHeaderViewModel NewReportHeader {
            get => _newReportHeader;
            set {
                if (Equals(_newReportHeader, value)) {
                    return;
                }

                _newReportHeader = value;
                OnPropertyChanged(() => NewReportHeader);
            }
        }

        public DelegateCommand SaveNewReportHeaderCommand {
            get => _delegateSaveNewCommand; set {
                if (Equals(_delegateSaveNewCommand, value)) {
                    return;
                }
                _delegateSaveNewCommand = value;
                OnPropertyChanged(() => SaveNewReportHeaderCommand);
            }
        }

        public DelegateCommand CloseNewReportHeaderCommand { get; }

        public ICommand ShowOrHideAddReportHeaderCommand { get => _cmdShowOrHideHeader; set {
                if (Equals(_cmdShowOrHideHeader, value)) {
                    return;
                }
                _cmdShowOrHideHeader = value;
                OnPropertyChanged(() => ShowOrHideAddReportHeaderCommand);
            }
        }

        public DelegateCommand UpdatedReportHeaderCommand
        {
            get => _delegateCommand; set {
                if (Equals(_delegateCommand, value)) {
                    return;
                }
                _delegateCommand = value;
                OnPropertyChanged(() => UpdatedReportHeaderCommand);
            }
        }

        public ICommand DeleteReportHeaderCommand { get => _cmdDeleteReportHeader; set {
                if (Equals(_cmdDeleteReportHeader, value)) {
                    return;
                }
                _cmdDeleteReportHeader = value;
                OnPropertyChanged(() => DeleteReportHeaderCommand);
            }
        }

        public ChecklistViewModel SelectedCheckList {
            get => _selectedCheckList; set {
                if (Equals(_selectedCheckList, value)) {
                    return;
                }
                _selectedCheckList = value;
                OnPropertyChanged(() => SelectedCheckList);
            }
        }

        public DelegateCommand<object> CloneReportHeaderCommand {
            get => _cloneCommand;
            set {
                if (Equals(CloneReportHeaderCommand, value))
                    return;
                _cloneCommand = value;
                OnPropertyChanged(() => CloneReportHeaderCommand);
            }
        }

        public string ClonedName {
            get => _cloneName;
            set {
                if (string.Equals(_cloneName, value, StringComparison.Ordinal))
                    return;
                _cloneName = value;
                OnPropertyChanged(() => ClonedName);
            }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Services are resolved before the commands are built, because the command handlers call
        /// _wfmProxy and WfmData.
        /// </summary>
        public WfmReportHeadersViewModel() {
            WfmData = ServiceLocator.Current.GetInstance<WfmDataProviderService>();

            _wfmProxy = ServiceLocator.Current.GetInstance<IWfmProxyService>();
            SaveNewReportHeaderCommand = new DelegateCommand(OnSaveNewReportHeaderCommandExe, OnSaveNewReportHeaderCommandCanExe);
            CloseNewReportHeaderCommand = new DelegateCommand(OnCloseNewReportHeaderCommandExe);
            ShowOrHideAddReportHeaderCommand = new DelegateCommand(OnShowOrHideAddReportHeaderCommandExe);
            DeleteReportHeaderCommand = new DelegateCommand<ReportHeaderViewModel>(OnDeleteReportHeaderCommandExe);
            UpdatedReportHeaderCommand = new DelegateCommand(OnUpdateReportHeaderCommandExe);
            // ObservesProperty re-checks OnCloneReportHeaderCommandCanExe each time ClonedName
            // raises a change, so the clone button enables as soon as text is typed.
            CloneReportHeaderCommand = new DelegateCommand<object>(OnCloneReportHeaderCommandExe, OnCloneReportHeaderCommandCanExe)
                .ObservesProperty(() => ClonedName);

            var tokenSource = new CancellationTokenSource();
            // Re-evaluates Save whenever any property of NewReportHeader changes, so typing a
            // first character into the name enables Save and clearing the name disables it.
            NewReportHeader?.OnAnyPropertyChanges().Subscribe(_ => { SaveNewReportHeaderCommand.RaiseCanExecuteChanged(); }, tokenSource.Token);

            #region listen WFM

            // Server-side add, update and delete events are the only way the shown list gains,
            // loses or refreshes headers; the command handlers below never insert or remove items
            // themselves.
            EventService.GetEvent<WfmReportHeaderAdded>().Subscribe(OnProxyWfmReportHeaderAdded);
            EventService.GetEvent<WfmReportHeaderUpdated>().Subscribe(OnProxyWfmReportHeaderUpdated);
            EventService.GetEvent<WfmReportHeaderDeleted>().Subscribe(OnProxyWfmReportHeaderDeleted);

            #endregion

            InitAsync().RunInBackground(); // execute the first part asynchronously until hit some await but immediately returns to the caller.
        }

        #endregion

        #region Private methods

        private async Task InitAsync() {
            // Both loads run at the same time on thread-pool threads, so the two collections are
            // assigned off the UI thread; items are added to ReportHeaders through OnUiThread.
            await Task.WhenAll(Task.Run(RetrieveAllReportHeaderAsync), Task.Run(RetrieveAllCheckListAsync));
        }

        /// <summary>
        /// Retrieve all checklist
        /// </summary>
        private async Task RetrieveAllCheckListAsync() {
            Checklists = await WfmData.GetAllWfmCheckList();
        }

        /// <summary>
        /// Retrieve all wfm reportHeader async
        /// Get the default header and the one of default incidence type Achievements
        /// </summary>
        private async Task RetrieveAllReportHeaderAsync() {
            // The busy flag covers the header load only, not the checklist load running beside it.
            IsBusyUserHeadersTab = true;
            // A new pending list and a new snapshot are created on every load, so edits recorded
            // before a reload are discarded.
            ReportHeadersUpdated = new ObservableCollection<ReportHeaderViewModel>();
            ReportHeadersOld = await WfmData.GetAllWfmReportHeaders();
            ReportHeaders = new TrulyObservableCollection<ReportHeaderViewModel>();
            // Each server header is wrapped in a new ReportHeaderViewModel for display, while the
            // snapshot keeps the instance from the provider. Edits on the shown copy can therefore
            // be compared against the snapshot.
            foreach (var repHeader in ReportHeadersOld) {
                OnUiThread(() => ReportHeaders.Add(new ReportHeaderViewModel(repHeader)));
                // IsDefault is nullable; null counts as not default. If several headers are
                // flagged, the last one wins.
                if (repHeader.IsDefault != null && (bool)repHeader.IsDefault) {
                    _defaultHeaderId = repHeader.Id;
                }

                // The name is compared case-insensitively with the name of Incidence.Log, so "LOG"
                // and "log" both match. That header becomes the fallback default.
                if (repHeader.Name.ToLower().Equals(Incidence.Log.ToString().ToLower())) {
                    _defaultHeaderLogId = repHeader.Id;
                }
            }

            // Removing before adding keeps at most one handler subscription on this collection.
            // The handler is attached only after the loop has queued every item.
            ReportHeaders.ItemAnyPropertyChanged -= ReportHeadersOnCollectionChanged;
            ReportHeaders.ItemAnyPropertyChanged += ReportHeadersOnCollectionChanged;
            IsBusyUserHeadersTab = false;
            LoggerHelper.Trace("Get all ReportHeader from WfmDataProviderService", nameof(RetrieveAllReportHeaderAsync));
        }

        /// <summary>
        /// Execute update of every changed ReportHeader and clear the list of changes
        /// </summary>
        private async void OnUpdateReportHeaderCommandExe() {
            // Sends one update per header, in order. If a call throws, the error is logged,
            // sending stops there and the pending list is not cleared.
            try {
                foreach (var item in ReportHeadersUpdated) {
                    await _wfmProxy.UpdateSingleReportHeaderTypes(item);
                    // When no snapshot item has this Id, IndexOf(null) returns -1 and the snapshot
                    // is left unchanged.
                    var oldIndex = ReportHeadersOld.IndexOf(ReportHeadersOld.FirstOrDefault(r => r.Id.Equals(item.Id)));
                    if (oldIndex >= 0) {
                        // The saved state becomes the new baseline, so later edits are compared
                        // against what the server now holds.
                        ReportHeadersOld[oldIndex] = new ReportHeaderViewModel(item);
                    }
                }

                ReportHeadersUpdated.Clear();
            }
            catch (Exception ex) {
                LoggerHelper.Error(ex, nameof(OnUpdateReportHeaderCommandExe));
            }
        }

        /// <summary>
        /// check if current checklist or IsDefault changed
        /// </summary>
        private bool IsDifferentFromInitialState(ReportHeaderViewModel currentItem, ReportHeaderViewModel initialItem) {
            // Compares checklist Ids and treats a null checklist as a null Id. Example: null to
            // null is unchanged, 5 to null is changed, 5 to 5 is unchanged.
            var checkListUpdated = !(initialItem.ChecklistVm?.Id == null
                ? currentItem.ChecklistVm?.Id == null
                : Equals(initialItem.ChecklistVm.Id, currentItem.ChecklistVm?.Id));
            // Nullable comparison: null to false counts as a change.
            var isDefaultUpdated = currentItem.IsDefault != initialItem.IsDefault;
            return checkListUpdated || isDefaultUpdated;
        }

        /// <summary>
        /// handle event when ReportHeaders IsDefault or CheckList change.
        /// </summary>
        private void ReportHeadersOnCollectionChanged(object sender, string propertyName) {
            // Only IsDefault and ChecklistVm changes are tracked; edits to any other property are
            // ignored here.
            if (sender is ReportHeaderViewModel changed && propertyName != null) {
                if (propertyName.Equals(nameof(changed.IsDefault))) {
                    // A header was newly made default. _defaultHeaderId is updated before the old
                    // default is cleared, so the change event raised for the old header matches
                    // neither branch and is only recorded. Example: A is default and the user
                    // ticks B; the id becomes B, A is set to false, and both A and B land in the
                    // pending list.
                    if (changed.IsDefault != null
                        && (bool)changed.IsDefault && !changed.Id.Equals(_defaultHeaderId)) {
                        var oldId = _defaultHeaderId;
                        _defaultHeaderId = changed.Id;
                        var oldDefault = ReportHeaders.FirstOrDefault(o => o.Id.Equals(oldId));
                        if (oldDefault != null) {
                            oldDefault.IsDefault = false;
                        }
                    }
                    else if (changed.IsDefault != null
                        && !(bool)changed.IsDefault && changed.Id.Equals(_defaultHeaderId)) {
                        _defaultHeaderId = _defaultHeaderLogId;
                        var logHeader = ReportHeaders.FirstOrDefault(o => o.Id.Equals(_defaultHeaderLogId));
                        if (logHeader != null) {
                            logHeader.IsDefault = true;
                        }
                    }
                    UpdateListOfChanges(changed);
                }
                else if (propertyName.Equals(nameof(changed.ChecklistVm))) {
                    UpdateListOfChanges(changed);
                }
            }
        }

        /// <summary>
        /// update the list of items that will be update if needed
        /// </summary>
        /// <param name="item">the changed reportHeader</param>
        private void UpdateListOfChanges(ReportHeaderViewModel item) {
            // Headers that are not in the snapshot, such as ones added through an event after
            // loading, are never tracked.
            var initialCopy = ReportHeadersOld.FirstOrDefault(r => item.Id.Equals(r.Id));
            if (initialCopy != null) {
                var hasChanged = IsDifferentFromInitialState(item, initialCopy);
                // The existing entry is looked up by Name, not by Id or reference.
                var alreadyContains = ReportHeadersUpdated.FirstOrDefault(r => r.Name.Equals(item.Name)) != null;
                if (hasChanged) {
                    if (!alreadyContains) {
                        ReportHeadersUpdated.Add(item);
                    }
                }
                else {
                    if (alreadyContains) {
                        ReportHeadersUpdated.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// close the add task and reset properties
        /// </summary>
        private void OnCloseNewReportHeaderCommandExe() {
            // Clears the form state so the next open starts blank: no checklist selected and
            // NewReportHeader reset.
            IsAddReportHeaderShown = false;
            ClearSearch?.Invoke();
            NewReportHeader.Reset();
            SelectedCheckList = new ChecklistViewModel();
        }

        /// <summary>
        /// Save is allowed only when the new reportHeader has a name
        /// </summary>
        private bool OnSaveNewReportHeaderCommandCanExe() {
            // Whitespace-only names are rejected along with null and empty ones.
            if (string.IsNullOrWhiteSpace(NewReportHeader.Name)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Execute show or hide the view to add new reportHeader
        /// </summary>
        private void OnShowOrHideAddReportHeaderCommandExe() {
            IsAddReportHeaderShown = !IsAddReportHeaderShown;
        }

        /// <summary>
        /// Execute save new reportHeader;
        /// if it is default, the previous default is updated first
        /// </summary>
        private async void OnSaveNewReportHeaderCommandExe() {
            try {
                // Steps run in order: the current default is cleared on the server before the new
                // header is added. In between, _defaultHeaderId is null.
                if (NewReportHeader.IsDefault != null && (bool)NewReportHeader.IsDefault) {
                    var olderId = _defaultHeaderId;
                    _defaultHeaderId = null;
                    var old = ReportHeaders.FirstOrDefault(o => o.Id.Equals(olderId));
                    if (old != null) {
                        old.IsDefault = false;
                        await _wfmProxy.UpdateSingleReportHeaderTypes(old);
                    }
                }

                // The chosen checklist is copied onto the new header just before sending. The Id
                // is taken from Checklist, and becomes null when there is none.
                NewReportHeader.ChecklistVm = SelectedCheckList;
                NewReportHeader.ChecklistId = NewReportHeader.Checklist?.Id;
                // The result is used only to update the default id and close the form. The shown
                // list receives the header through OnProxyWfmReportHeaderAdded.
                var newHeader = await _wfmProxy.AddSingleReportHeaderTypes(NewReportHeader);
                // A null result leaves the form open and its fields filled.
                if (newHeader != null) {
                    if (newHeader.IsDefault != null && (bool)newHeader.IsDefault) {
                        _defaultHeaderId = newHeader.Id;
                    }

                    IsAddReportHeaderShown = false;
                    NewReportHeader.Reset();
                }
            }
            catch (Exception ex) {
                LoggerHelper.Error(ex, nameof(OnSaveNewReportHeaderCommandExe));
            }
        }

        private async void OnDeleteReportHeaderCommandExe(ReportHeaderViewModel toDelete) {
            // If the header being deleted has a pending edit, the default is restored from the
            // snapshot's default header and the pending entry is dropped, so it is never sent.
            var match = ReportHeadersUpdated.FirstOrDefault(h => h.Id.Equals(toDelete.Id));
            if (match != null) {
                var olderDefaultHeader = ReportHeadersOld.FirstOrDefault(h => h.IsDefault != null && (bool)h.IsDefault);
                if (olderDefaultHeader != null) {

                    _defaultHeaderId = olderDefaultHeader.Id;
                    var newDefaultHeader = ReportHeaders.FirstOrDefault(h => h.Id.Equals(_defaultHeaderId));
                    if (newDefaultHeader != null) {
                        newDefaultHeader.IsDefault = true;
                    }
                }

                ReportHeadersUpdated.Remove(match);
            }

            // Deleting the current default makes the Log header the tracked default. That header's
            // IsDefault flag is not changed here.
            if (toDelete.IsDefault != null && (bool)toDelete.IsDefault) {
                _defaultHeaderId = _defaultHeaderLogId;
            }

            try {
                // The header leaves ReportHeaders only when the matching deleted event arrives.
                await _wfmProxy.DeleteSingleReportHeaderTypes(toDelete);
            }
            catch (Exception ex) {
                LoggerHelper.Error(ex, nameof(OnDeleteReportHeaderCommandExe));
            }

        }

        private async void OnCloneReportHeaderCommandExe(object obj) {
            // Anything other than a ReportHeaderViewModel parameter is ignored.
            if (obj is ReportHeaderViewModel reportHeader) {
                // The clone takes its name from ClonedName and copies ChecklistId and IsDefault
                // from the source; Id is left unset, and ClonedName is not cleared afterwards.
                ReportHeaderViewModel cloned = new ReportHeaderViewModel {
                    Name = ClonedName,
                    ChecklistId = reportHeader.ChecklistId,
                    IsDefault = reportHeader.IsDefault
                };
                try {
                    await _wfmProxy.AddSingleReportHeaderTypes(cloned);
                }
                catch (Exception ex) {
                    LoggerHelper.Error(ex, nameof(OnCloneReportHeaderCommandExe));
                }
            }
        }

        private bool OnCloneReportHeaderCommandCanExe(object obj) {
            // Compared only against the empty string, so a name made of spaces enables cloning.
            return ClonedName != string.Empty;
        }

        #endregion

        #region CollectionView Filerting fucntion

        /// <summary>
        /// Exposed as a delegate so the view's collection filter can call Filter with each item and
        /// the search text.
        /// </summary>
        public Func<object, string, bool> FilterProperty => Filter;

        private bool Filter(object item, string text) {
            ReportHeaderViewModel obj = item as ReportHeaderViewModel;
            // Items that are not headers always pass. Otherwise the match is a case-insensitive
            // substring test, e.g. "def" matches "Default Header".
            return (obj == null) || obj.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || string.IsNullOrWhiteSpace(text);
        }

        #endregion

        #region Events

        private void OnProxyWfmReportHeaderAdded(IncidenceTypesOutputPair obj) {
            // Events may arrive off the UI thread, so the insert is marshalled like the initial
            // load.
            OnUiThread(() => ReportHeaders.Add(new ReportHeaderViewModel(obj)));
        }

        private void OnProxyWfmReportHeaderUpdated(IncidenceTypesOutputPair updatedReportHeader) {
            // The matching item is updated in place rather than replaced, so the view keeps the
            // same object.
            var match = ReportHeaders.FirstOrDefault(r => r.Id.Equals(updatedReportHeader.Id));
            if (match != null) {
                match.Name = updatedReportHeader.Name;
                match.IsDefault = updatedReportHeader.IsDefault;
                match.Checklist = updatedReportHeader.Checklist;
                match.ChecklistId = updatedReportHeader.ChecklistId;
            }
        }

        private void OnProxyWfmReportHeaderDeleted(IncidenceTypesOutputPair obj) {
            // The lookup runs on the calling thread and the removal on the UI thread. When no
            // header has that Id, nothing is removed.
            var toDelete = ReportHeaders.FirstOrDefault(r => r.Id.Equals(obj.Id));
            OnUiThread(() => ReportHeaders.Remove(toDelete));
        }

        #endregion
    }
}
