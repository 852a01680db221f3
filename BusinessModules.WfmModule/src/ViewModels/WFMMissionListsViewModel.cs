/*
 * Manages mission lists on one screen. It loads missions, lists and tag suggestions through
 * WfmDataProviderService, then creates, edits, clones, deletes, exports and imports lists through
 * IWfmProxyService. The constructor wires every command and starts InitAsync in the background.
 * InitAsync loads the three collections in parallel and only then subscribes to mission-arrived
 * and mission-deleted events. Editing works on a pair of lists built from the chosen one: an
 * editable UpdatedMissionList and an untouched baseline snapshot. The Update and Reset can-execute
 * checks compare the panel state and selected tags against that baseline.
 * SubscribeOnMissionListChanged re-wires those checks to change notifications each time an edit
 * starts or is reset.
 */
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Export;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.WFM;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Infrastructure.Common.Extensions;
using Infrastructure.Localization;
using System.Collections.Specialized;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BusinessModules.WfmModule.Test")]

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Implements IClearSearchDataContext through the ClearSearch event. That event is raised when
    /// the add panel opens, an edit starts or the QR export panel is prepared, so the view can
    /// reset its search box.
    /// </summary>
    public class WfmMissionListsViewModel : BaseViewModel, IClearSearchDataContext
    {
        private IDispatcherInformationService _dispatcherInfo;
        private bool _isBusyMissionListTab;

        public IDispatcherInformationService DispatcherInfo
        {
            get => _dispatcherInfo;
            set
            {
                // Equals returns early when the same or an equal value is assigned, so no
                // PropertyChanged is raised; the other setters in this class follow the same
                // pattern.
                if (Equals(_dispatcherInfo, value))
                {
                    return;
                }

                _dispatcherInfo = value;
                // The expression form of OnPropertyChanged names the property from the lambda, so
                // the notification follows a rename of the property.
                OnPropertyChanged(() => DispatcherInfo);
            }
        }
        public bool IsBusyMissionListTab
        {
            get => _isBusyMissionListTab;
            set
            {
                if (_isBusyMissionListTab == value)
                {
                    return;
                }

                _isBusyMissionListTab = value;
                OnPropertyChanged(() => IsBusyMissionListTab);
            }
        }

        /// <summary>
        /// Invoked with the null-conditional operator, so having no subscriber is allowed.
        /// </summary>
        public event Action ClearSearch;

        #region Fields

        /// <summary>
        /// Resolved once in the constructor. Every server-side write goes through it: adding,
        /// updating and deleting lists and their ordered entries. Initial reads go through WfmData
        /// instead.
        /// </summary>
        private readonly IWfmProxyService _wfmProxy ;

        private WfmDataProviderService _wfmData;
        private ObservableCollection<MissionListViewModel> _missionLists;
        private ObservableCollection<MissionViewModel> _missions;
        private MissionListViewModel _selectedMissionList;
        /// <summary>
        /// Backing list for the add panel. It is created up front and cleared with Reset after
        /// saving or closing rather than replaced, so bindings to it stay attached.
        /// </summary>
        private MissionListViewModel _newMissionList = new MissionListViewModel();
        /// <summary>
        /// Editable list of the edit panel. It is replaced when an edit starts or is reset; each
        /// replacement needs SubscribeOnMissionListChanged again.
        /// </summary>
        private MissionListViewModel _updatedMissionList = new MissionListViewModel();
        /// <summary>
        /// Baseline taken when an edit starts. It is never bound to the view and is only compared
        /// against: by the dirty checks, and when deciding which ordered entries to update or
        /// delete on save. It stays null until the first edit, and while it is null both Update and
        /// Reset report false.
        /// </summary>
        private MissionListViewModel _cleanedUpdatedMissionList;
        private bool _isAddMissionListShown;
        private ICommand _showOrHideAddMissionListCommand;
        private DelegateCommand _saveNewMissionListCommand;
        private DelegateCommand _resetUpdatedMissionListCommand;
        private bool _isUpdateMissionListShown;
        private ICommand _showUpdateMissionListCommand;
        private DelegateCommand _closeUpdateMissionListCommand;
        private DelegateCommand _updateMissionListCommand;
        private ICommand _deleteMissionListCommand;
        /// <summary>
        /// Ordered entries chosen in the add panel. Save sends them to AddOrderdMissionAsync in
        /// this collection's order, and OnWfmMissionDelete renumbers them.
        /// </summary>
        private ObservableCollection<OrderedMissionViewModel> _newMissionListSelectedOrderedMissions = new ObservableCollection<OrderedMissionViewModel>();
        /// <summary>
        /// Ordered entries shown in the edit panel. Its Added and Removed notifications refresh the
        /// Update and Reset can-execute state, and entries whose Id is null are treated as new on
        /// save.
        /// </summary>
        private TrulyObservableCollection<OrderedMissionViewModel> _updatedMissionListOrderedMissions = new TrulyObservableCollection<OrderedMissionViewModel>();
        /// <summary>
        /// Missions offered in the add panel. They are refilled from Missions whenever the add
        /// panel is toggled, and arriving missions are appended.
        /// </summary>
        private ObservableCollection<MissionViewModel> _newMissionListAvailableMissions = new ObservableCollection<MissionViewModel>();
        /// <summary>
        /// Missions offered in the edit panel: all loaded missions minus those on the edited list,
        /// plus any that arrive later.
        /// </summary>
        private ObservableCollection<MissionViewModel> _updatedMissionListAvailableMissions = new ObservableCollection<MissionViewModel>();
        private DelegateCommand<object> _cloneMissionListCommand;
        private DelegateCommand _exportMissionListsCommand;
        private DelegateCommand _importMissionListsCommand;
        /// <summary>
        /// Name for the next clone. CloneMissionListCommand observes it and is enabled for any
        /// value other than the empty string.
        /// </summary>
        private string _clonedName = string.Empty;
        /// <summary>
        /// Owns the subscriptions made by SubscribeOnMissionListChanged. It is cancelled and
        /// replaced on each call, so only the collections of the current edit trigger can-execute
        /// refreshes.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Shared by the add and edit panels. A tag's IsSelected flag is the selection itself: save
        /// and update read the selected names from here, and opening a panel clears or sets the
        /// flags.
        /// </summary>
        private TrulyObservableCollection<TagViewModel> _selectableTagSuggestions;
        private DelegateCommand<object> _addNewTagCommand;
        private DelegateCommand _exportQrButtonCommand;
        private DelegateCommand _selectAllQrCommand;
        private DelegateCommand _exportQrCommand;
        /// <summary>
        /// Lists not yet chosen for QR export. Select-all moves them into
        /// SelectedMissionListsQrCollection.
        /// </summary>
        private ObservableCollection<MissionListViewModel> _availableMissionListsQrCollection;
        /// <summary>
        /// Lists chosen for QR export. SelectQrData reads their missions' QR codes.
        /// </summary>
        private ObservableCollection<MissionListViewModel> _selectedMissionListsQrCollection;
        /// <summary>
        /// Text of the tag search box. AddNewTagCommand observes it, so its can-execute is
        /// re-queried each time the text changes.
        /// </summary>
        private string _tagSearchText = string.Empty;

        #endregion fields

        #region Properties

        public WfmDataProviderService WfmData
        {
            get => _wfmData;
            set
            {
                if (Equals(_wfmData, value))
                {
                    return;
                }

                _wfmData = value;
                OnPropertyChanged(() => WfmData);
            }
        }

        public ObservableCollection<MissionListViewModel> MissionLists
        {
            get => _missionLists;
            set
            {
                if (Equals(MissionLists, value))
                {
                    return;
                }

                _missionLists = value;
                OnPropertyChanged(() => MissionLists);
            }
        }

        public ObservableCollection<MissionViewModel> Missions
        {
            get => _missions;
            set
            {
                if (Equals(Missions, value))
                {
                    return;
                }

                _missions = value;
                OnPropertyChanged(() => Missions);
            }
        }

        public MissionListViewModel SelectedMissionList
        {
            get => _selectedMissionList;
            set
            {
                if (Equals(_selectedMissionList, value))
                {
                    return;
                }

                _selectedMissionList = value;
                OnPropertyChanged(() => SelectedMissionList);
            }
        }
        public MissionListViewModel NewMissionList
        {
            get => _newMissionList;
            set
            {
                if (Equals(_newMissionList, value))
                {
                    return;
                }

                _newMissionList = value;
                OnPropertyChanged(() => NewMissionList);
            }
        }
        public MissionListViewModel UpdatedMissionList
        {
            get => _updatedMissionList;
            set
            {
                if (Equals(_updatedMissionList, value))
                {
                    return;
                }

                _updatedMissionList = value;
                OnPropertyChanged(() => UpdatedMissionList);
            }
        }
        public bool IsAddMissionListShown
        {
            get => _isAddMissionListShown;
            set
            {
                if (_isAddMissionListShown == value)
                {
                    return;
                }

                _isAddMissionListShown = value;
                OnPropertyChanged(() => IsAddMissionListShown);
            }
        }

        public ICommand ShowOrHideAddMissionListCommand
        {
            get => _showOrHideAddMissionListCommand;
            set
            {
                if (Equals(_showOrHideAddMissionListCommand, value))
                {
                    return;
                }

                _showOrHideAddMissionListCommand = value;
                OnPropertyChanged(() => ShowOrHideAddMissionListCommand);
            }
        }

        public DelegateCommand SaveNewMissionListCommand
        {
            get => _saveNewMissionListCommand;
            set
            {
                if (Equals(_saveNewMissionListCommand, value))
                {
                    return;
                }

                _saveNewMissionListCommand = value;
                OnPropertyChanged(() => SaveNewMissionListCommand);
            }
        }

        /// <summary>
        /// Get-only because it is assigned once in the constructor. Other handlers call Execute on
        /// it to close the add panel before opening the edit panel.
        /// </summary>
        public DelegateCommand CloseNewMissionListCommand { get; }

        public DelegateCommand ResetUpdatedMissionListCommand
        {
            get => _resetUpdatedMissionListCommand;
            set
            {
                if (Equals(_resetUpdatedMissionListCommand, value))
                {
                    return;
                }

                _resetUpdatedMissionListCommand = value;
                OnPropertyChanged(() => ResetUpdatedMissionListCommand);
            }
        }

        public bool IsUpdateMissionListShown
        {
            get => _isUpdateMissionListShown;
            set
            {
                if (_isUpdateMissionListShown == value)
                {
                    return;
                }

                _isUpdateMissionListShown = value;
                OnPropertyChanged(() => IsUpdateMissionListShown);
            }
        }

        public ICommand ShowUpdateMissionListCommand
        {
            get => _showUpdateMissionListCommand;
            set
            {
                if (Equals(_showUpdateMissionListCommand, value))
                {
                    return;
                }

                _showUpdateMissionListCommand = value;
                OnPropertyChanged(() => ShowUpdateMissionListCommand);
            }
        }

        public DelegateCommand CloseUpdateMissionListCommand
        {
            get => _closeUpdateMissionListCommand;
            set
            {
                if (Equals(_closeUpdateMissionListCommand, value))
                {
                    return;
                }

                _closeUpdateMissionListCommand = value;
                OnPropertyChanged(() => CloseUpdateMissionListCommand);
            }
        }

        public DelegateCommand UpdateMissionListCommand
        {
            get => _updateMissionListCommand;
            set
            {
                if (Equals(_updateMissionListCommand, value))
                {
                    return;
                }

                _updateMissionListCommand = value;
                OnPropertyChanged(() => UpdateMissionListCommand);
            }
        }

        public ICommand DeleteMissionListCommand
        {
            get => _deleteMissionListCommand;
            set
            {
                if (Equals(_deleteMissionListCommand, value))
                {
                    return;
                }

                _deleteMissionListCommand = value;
                OnPropertyChanged(() => DeleteMissionListCommand);
            }
        }

        public ObservableCollection<OrderedMissionViewModel> NewMissionListSelectedOrderedMissions
        {
            get => _newMissionListSelectedOrderedMissions;
            set
            {
                if (Equals(NewMissionListSelectedOrderedMissions, value))
                {
                    return;
                }

                _newMissionListSelectedOrderedMissions = value;
                OnPropertyChanged(() => NewMissionListSelectedOrderedMissions);
            }
        }

        public TrulyObservableCollection<OrderedMissionViewModel> UpdatedMissionListOrderedMissions
        {
            get => _updatedMissionListOrderedMissions;
            set
            {
                if (Equals(UpdatedMissionListOrderedMissions, value))
                {
                    return;
                }

                _updatedMissionListOrderedMissions = value;
                OnPropertyChanged(() => UpdatedMissionListOrderedMissions);
            }
        }

        public ObservableCollection<MissionViewModel> NewMissionListAvailableMissions
        {
            get => _newMissionListAvailableMissions;
            set
            {
                if (Equals(NewMissionListAvailableMissions, value))
                {
                    return;
                }

                _newMissionListAvailableMissions = value;
                OnPropertyChanged(() => NewMissionListAvailableMissions);
            }
        }

        public ObservableCollection<MissionViewModel> UpdatedMissionListAvailableMissions
        {
            get => _updatedMissionListAvailableMissions;
            set
            {
                if (Equals(UpdatedMissionListAvailableMissions, value))
                {
                    return;
                }

                _updatedMissionListAvailableMissions = value;
                OnPropertyChanged(() => UpdatedMissionListAvailableMissions);
            }
        }

        public DelegateCommand<object> CloneMissionListCommand
        {
            get => _cloneMissionListCommand;
            set
            {
                if (Equals(CloneMissionListCommand, value))
                {
                    return;
                }
                _cloneMissionListCommand = value;
                OnPropertyChanged(() => CloneMissionListCommand);
            }
        }

        public DelegateCommand ExportMissionListsCommand
        {
            get => _exportMissionListsCommand;
            set
            {
                if (Equals(_exportMissionListsCommand, value))
                {
                    return;
                }

                _exportMissionListsCommand = value;
                OnPropertyChanged(() => ExportMissionListsCommand);
            }
        }

        public DelegateCommand ImportMissionListsCommand
        {
            get => _importMissionListsCommand;
            set
            {
                if (Equals(_importMissionListsCommand, value))
                {
                    return;
                }

                _importMissionListsCommand = value;
                OnPropertyChanged(() => ImportMissionListsCommand);
            }
        }

        public string ClonedName
        {
            get => _clonedName;
            set
            {
                if (string.Equals(_clonedName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _clonedName = value;
                OnPropertyChanged(() => ClonedName);
            }
        }

        public TrulyObservableCollection<TagViewModel> SelectableTagSuggestions
        {
            get => _selectableTagSuggestions;
            set
            {
                if (Equals(SelectableTagSuggestions, value))
                {
                    return;
                }

                _selectableTagSuggestions = value;
                OnPropertyChanged(() => SelectableTagSuggestions);
            }
        }

        public DelegateCommand<object> AddNewTagCommand
        {
            get => _addNewTagCommand;
            set
            {
                if (Equals(AddNewTagCommand, value))
                {
                    return;
                }

                _addNewTagCommand = value;
                OnPropertyChanged(() => AddNewTagCommand);
            }
        }

        /// <summary>
        /// Get-only. It only clears IsSelected on the tag passed in, so the tag stays available as
        /// a suggestion.
        /// </summary>
        public DelegateCommand<object> DeleteTagBubbleCommand { get; }

        public DelegateCommand ExportQrButtonCommand
        {
            get => _exportQrButtonCommand;
            set
            {
                if (Equals(_exportQrButtonCommand, value))
                {
                    return;
                }

                _exportQrButtonCommand = value;
                OnPropertyChanged(() => ExportQrButtonCommand);
            }
        }

        public DelegateCommand SelectAllQrCommand
        {
            get => _selectAllQrCommand;
            set
            {
                if (Equals(_selectAllQrCommand, value))
                {
                    return;
                }

                _selectAllQrCommand = value;
                OnPropertyChanged(() => SelectAllQrCommand);
            }
        }
        public DelegateCommand ExportQrCommand
        {
            get => _exportQrCommand;
            set
            {
                if (Equals(_exportQrCommand, value))
                {
                    return;
                }

                _exportQrCommand = value;
                OnPropertyChanged(()=> ExportQrCommand);
            }
        }
        public ObservableCollection<MissionListViewModel> AvailableMissionListsQrCollection
        {
            get => _availableMissionListsQrCollection;
            set
            {
                if (Equals(AvailableMissionListsQrCollection, value))
                {
                    return;
                }

                _availableMissionListsQrCollection = value;
                OnPropertyChanged(() => AvailableMissionListsQrCollection);

            }
        }

        public ObservableCollection<MissionListViewModel> SelectedMissionListsQrCollection
        {
            get => _selectedMissionListsQrCollection;
            set
            {
                if (Equals(SelectedMissionListsQrCollection, value))
                {
                    return;
                }
                _selectedMissionListsQrCollection = value;
                OnPropertyChanged(() =>SelectedMissionListsQrCollection);
            }
        }

        public string TagSearchText
        {
            get => _tagSearchText;
            set
            {
                if (string.Equals(_tagSearchText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _tagSearchText = value;
                OnPropertyChanged(() => TagSearchText);
            }
        }

        #endregion Properties

        /// <summary>
        /// Exposes Filter as a delegate for the view's search. It takes an item and the search text
        /// and returns whether the item stays visible.
        /// </summary>
        public Func<object, string, bool> FilterProperty => Filter;

        public WfmMissionListsViewModel()
        {
            // Dependencies come from the service locator rather than the constructor, so this view
            // model can be created without arguments.
            _wfmProxy = ServiceLocator.Current.GetInstance<IWfmProxyService>();

            DispatcherInfo = ServiceLocator.Current.GetInstance<IDispatcherInformationService>();
            WfmData = ServiceLocator.Current.GetInstance<WfmDataProviderService>();

            SaveNewMissionListCommand = new DelegateCommand(OnSaveNewMissionListCommandExe);
            ShowOrHideAddMissionListCommand = new DelegateCommand(OnShowOrHideAddMissionListCommandExe);
            CloseNewMissionListCommand = new DelegateCommand(OnCloseNewMissionListCommandExe);
            ResetUpdatedMissionListCommand = new DelegateCommand(OnResetUpdatedMissionListCommandExe, OnResetUpdatedMissionListCommandCanExe);
            ShowUpdateMissionListCommand = new DelegateCommand<MissionListViewModel>(OnShowUpdateMissionListCommandExe);
            CloseUpdateMissionListCommand = new DelegateCommand(OnCloseUpdateMissionListCommandExe);
            UpdateMissionListCommand = new DelegateCommand(OnUpdateMissionListCommandExe, OnUpdateMissionListCommandCanExe);
            DeleteMissionListCommand = new DelegateCommand<MissionListViewModel>(OnDeleteMissionListCommandExe);
            // ObservesProperty makes Prism re-query OnCloneMissionListCommandCanExe whenever
            // ClonedName raises PropertyChanged, so the button enables as soon as a name is typed.
            CloneMissionListCommand = new DelegateCommand<object>(OnCloneMissionListCommandExe, OnCloneMissionListCommandCanExe)
                .ObservesProperty(() => ClonedName);
            ExportMissionListsCommand = new DelegateCommand(OnExportQuestionsCommandExe);
            ImportMissionListsCommand = new DelegateCommand(OnImportMissionListsCommandExe);
            // Observing TagSearchText re-runs OnAddNewTagCommandCanExe on every edit of the tag
            // search text, which also normalizes that text.
            AddNewTagCommand =  new DelegateCommand<object>(OnAddNewTagCommandExe, OnAddNewTagCommandCanExe).ObservesProperty(() => TagSearchText);
            DeleteTagBubbleCommand = new DelegateCommand<object>(UnselectTagExe);
            ExportQrButtonCommand = new DelegateCommand(OnExportQrButtonCommandExe);
            SelectAllQrCommand = new DelegateCommand(OnSelectAllQrTasksCommandExe);
            ExportQrCommand = new DelegateCommand(OnExportQrTasksCommandExe);
            // Both QR collections exist from construction on, so the QR handlers can Clear and
            // AddRange without null checks.
            AvailableMissionListsQrCollection = new ObservableCollection<MissionListViewModel>();
            SelectedMissionListsQrCollection = new ObservableCollection<MissionListViewModel>();

            // The constructor returns before any data arrives. MissionLists, Missions and
            // SelectableTagSuggestions stay null until their loads complete.
            InitAsync().RunInBackground();
        }

        /// <summary>
        /// Runs the three loads concurrently on the thread pool and waits for all of them. The
        /// event subscriptions come afterwards, so arriving or deleted missions are handled only
        /// once the initial collections exist. If any load throws, WhenAll rethrows and the
        /// subscriptions are not made.
        /// </summary>
        private async Task InitAsync()
        {
            await Task.WhenAll(Task.Run(async () => { await RetrieveAllMissionsAsync(); }),
                Task.Run(async () => { await RetrieveAllMissionListsAsync(); }),
                Task.Run(async () => { await RetrieveAllTagsAsync(); }));

            EventService.GetEvent<WfmMissionArrived>().Subscribe(OnWfmMissionArrived);
            EventService.GetEvent<WfmMissionDeleted>().Subscribe(OnWfmMissionDelete);
        }

        private async Task RetrieveAllMissionListsAsync()
        {
            // Raised only around the mission-list load; the mission and tag loads don't touch this
            // flag.
            IsBusyMissionListTab = true;
            MissionLists = await WfmData.GetAllWfmMissionLists();
            IsBusyMissionListTab = false;
        }

        private async Task RetrieveAllTagsAsync()
        {
            // Retrieve all Tags from server
            SelectableTagSuggestions = await WfmData.GetAllOrganizationTagSuggestions();
            LoggerHelper.Trace("Get all Organization Tag Suggestions from WfmDataProviderService (task list)");
        }

        private async Task RetrieveAllMissionsAsync()
        {
            // Missions is the source every panel copies its available missions from.
            Missions = await WfmData.GetAllWfmMissions();
        }

        /// <summary>
        /// Opens the edit panel for a list. It closes the add panel and converts lists that only
        /// have mission ids. It then marks the list's tags, builds the editable copy and the
        /// baseline, and fills the ordered and available collections. Last, it refreshes the
        /// commands and re-subscribes. It is async void so the command can await the conversion.
        /// </summary>
        private async void OnShowUpdateMissionListCommandExe(MissionListViewModel toUpdate)
        {
            CloseNewMissionListCommand.Execute();
            // A list that has mission ids but no ordered ids gets ordered entries before the
            // copies below are taken. For example, ids [a, b] become entries with serial numbers 1
            // and 2.
            if (toUpdate.MissionIds.Count > 0 && !toUpdate.OrderedMissionIds.Any())
            {
                await UpgradeMissionList(toUpdate);
            }

            // Retrieve the selected Tags
            SelectableTagSuggestions.ForEach(t => t.IsSelected = false);
            // Each tag name on the list selects the suggestion with the same name. A name missing
            // from the suggestions is added as a new selected suggestion and logged as an error,
            // so the panel still shows it.
            foreach (string selectedTag in toUpdate.Tags)
            {
                // string.Equals here is ordinal and case-sensitive, so "Urgent" and "urgent" are
                // different tags.
                TagViewModel foundTag = SelectableTagSuggestions.FirstOrDefault(tag => tag.Name.Equals(selectedTag));
                if (foundTag != null)
                {
                    foundTag.IsSelected = true;
                    continue;
                }
                SelectableTagSuggestions.Add(new TagViewModel(selectedTag) { IsSelected = true });
                LoggerHelper.Error("Task has unexpected Tag name: " + selectedTag + "(Task List)");
            }
            TagSearchText = string.Empty;

            // SelectedMissionList keeps the instance passed in, which Reset and delete use.
            // UpdatedMissionList is the bound editable version, and _cleanedUpdatedMissionList is
            // the baseline, both built with the copy constructor.
            SelectedMissionList = toUpdate;
            UpdatedMissionList = new MissionListViewModel(toUpdate);
            _cleanedUpdatedMissionList = new MissionListViewModel(toUpdate);

            // A fresh collection instance is created here, so the subscriptions made at the end of
            // this method must attach to it.
            UpdatedMissionListOrderedMissions = new TrulyObservableCollection<OrderedMissionViewModel>();


            foreach (OrderedMissionType orderedMission in toUpdate.OrderedMissions)
            {
                // Entries whose mission can't be resolved are removed from the editable list's id
                // lists and not shown. The baseline keeps them, so the count check in
                // IsDirtyMissionListOrderedMissions then reports the list as changed.
                if (orderedMission.Mission == null)
                {
                    UpdatedMissionList.OrderedMissionIds.Remove(orderedMission.Id);
                    UpdatedMissionList.MissionIds.Remove(orderedMission.MissionId);
                    continue;
                }
                UpdatedMissionListOrderedMissions.Add(new OrderedMissionViewModel(orderedMission));
            }

            // Except uses MissionViewModel's default equality to match the newly created wrappers
            // against the loaded Missions.
            UpdatedMissionListAvailableMissions = new ObservableCollection<MissionViewModel>(Missions.Except(_cleanedUpdatedMissionList.Missions.Select(o => new MissionViewModel(o))));
            
            IsUpdateMissionListShown = true;
            // Raised after the baseline is set, since both can-execute checks return false while
            // it is null.
            ResetUpdatedMissionListCommand.RaiseCanExecuteChanged();
            UpdateMissionListCommand.RaiseCanExecuteChanged();
            // Must follow the assignments above, because subscriptions bind to the
            // UpdatedMissionList and UpdatedMissionListOrderedMissions instances present at call
            // time.
            SubscribeOnMissionListChanged();
            ClearSearch?.Invoke();
        }

        /// <summary>
        /// Creates one ordered entry per mission id, numbered from 1 in id order, then sends the
        /// list to the proxy. Example: three ids give serial numbers 1, 2 and 3.
        /// </summary>
        private async Task UpgradeMissionList(MissionListViewModel toUpdate)
        {
            for (int i = 0; i < toUpdate.MissionIds.Count; i++)
            {
                OrderedMissionViewModel orderedMissionToAdd = new OrderedMissionViewModel() { MissionId = toUpdate.MissionIds.ElementAt(i), SerialNumber = i + 1 };
                await toUpdate.AddOrderdMissionAsync(orderedMissionToAdd);
            }

            _wfmProxy.UpdateMissionList(toUpdate);
        }

        /// <summary>
        /// Connects three change sources to a refresh of the Update and Reset can-execute state:
        /// Order changes of UpdatedMissionList, items added to or removed from
        /// UpdatedMissionListOrderedMissions, and collection changes of the tag suggestions. Call
        /// it again whenever UpdatedMissionList or UpdatedMissionListOrderedMissions is replaced.
        /// </summary>
        private void SubscribeOnMissionListChanged()
        {
            // Cancelling the previous token ends the subscriptions on the instances of the
            // previous edit before new ones are made.
            _cts?.Cancel();
            _cts = new CancellationTokenSource();

            UpdatedMissionList.OnPropertyChanges(ml => ml.Order).Subscribe(_ =>
            {
                ResetUpdatedMissionListCommand.RaiseCanExecuteChanged();
                UpdateMissionListCommand.RaiseCanExecuteChanged();
            }, _cts.Token);

            UpdatedMissionListOrderedMissions.Added().Subscribe(_ =>
            {
                ResetUpdatedMissionListCommand.RaiseCanExecuteChanged();
                UpdateMissionListCommand.RaiseCanExecuteChanged();
            }, _cts.Token);

            UpdatedMissionListOrderedMissions.Removed().Subscribe(_ =>
            {
                ResetUpdatedMissionListCommand.RaiseCanExecuteChanged();
                UpdateMissionListCommand.RaiseCanExecuteChanged();
            }, _cts.Token);

            // Removing before adding leaves exactly one handler, even when this runs for several
            // edits on the same suggestions collection.
            SelectableTagSuggestions.CollectionChanged -= SelectableTagSuggestionsCollectionChanged;
            SelectableTagSuggestions.CollectionChanged += SelectableTagSuggestionsCollectionChanged;
        }
        private void SelectableTagSuggestionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ResetUpdatedMissionListCommand.RaiseCanExecuteChanged();
            UpdateMissionListCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Hides the edit panel and resets both the editable list and the baseline. The baseline
        /// uses ?. because it is null before the first edit.
        /// </summary>
        private void OnCloseUpdateMissionListCommandExe()
        {
            IsUpdateMissionListShown = false;
            UpdatedMissionList.Reset();
            _cleanedUpdatedMissionList?.Reset();
        }

        /// <summary>
        /// Clears the tag search, refills the available missions from all loaded missions and
        /// clears tag selection. It also closes any edit before toggling, so opening the add panel
        /// closes the edit panel.
        /// </summary>
        private void OnShowOrHideAddMissionListCommandExe()
        {
            TagSearchText = string.Empty;

            // Retrieve Available Tasks
            NewMissionListAvailableMissions = new ObservableCollection<MissionViewModel>(Missions);

            SelectableTagSuggestions.ForEach(t => t.IsSelected = false);

            CloseUpdateMissionListCommand.Execute();
            // Toggling means the same command both opens and hides the add panel; search is
            // cleared only when it opens.
            IsAddMissionListShown = !IsAddMissionListShown;
            if (IsAddMissionListShown)
            {
                ClearSearch?.Invoke();
            }
        }

        /// <summary>
        /// Hides the add panel and clears its chosen entries and its list, so the next open starts
        /// empty.
        /// </summary>
        private void OnCloseNewMissionListCommandExe()
        {
            IsAddMissionListShown = false;
            NewMissionListSelectedOrderedMissions.Clear();
            NewMissionList.Reset();
        }

        /// <summary>
        /// Expects the RadAutoCompleteBox itself as the command parameter. Its SearchText becomes a
        /// new, selected tag suggestion, and the box is then cleared. Any other parameter does
        /// nothing.
        /// </summary>
        private void OnAddNewTagCommandExe(object obj)
        {
          
            if (obj is Telerik.Windows.Controls.RadAutoCompleteBox radAutoComplete)
            {
                string newTag = radAutoComplete.SearchText;
                SelectableTagSuggestions.Add(new TagViewModel(newTag) { IsSelected = true });
                LoggerHelper.Trace("Added tag named: " + newTag + " to task list");
                radAutoComplete.SearchText = string.Empty;
            }
        }

        /// <summary>
        /// Normalizes TagSearchText as a side effect: leading spaces are trimmed, and
        /// whitespace-only text becomes empty, so "  urgent" becomes "urgent". Setting the property
        /// raises PropertyChanged only when the value changes, which re-queries this method once.
        /// Returns true only for a RadAutoCompleteBox with a TagViewModel ItemsSource and non-blank
        /// search text that no suggestion already has as its exact name.
        /// </summary>
        private bool OnAddNewTagCommandCanExe(object obj)
        {
            //should not start with space
            TagSearchText = TagSearchText?.TrimStart();
            if (string.IsNullOrWhiteSpace(TagSearchText))
            {
                TagSearchText = string.Empty;
            }
            if (obj is Telerik.Windows.Controls.RadAutoCompleteBox radAutoComplete)
            {
                if (radAutoComplete.ItemsSource is IEnumerable<TagViewModel> collection && !string.IsNullOrWhiteSpace(radAutoComplete.SearchText))
                {
                    // Check to see if the new tag already exists
                    return collection.FirstOrDefault(t => t.Name.Equals(radAutoComplete.SearchText)) == null;
                }

            }
            return false;

        }

        /// <summary>
        /// Accepts any ISelectable. The tag stays in SelectableTagSuggestions and only stops being
        /// selected.
        /// </summary>
        private void UnselectTagExe(object tag)
        {
            if (tag is ISelectable selectable)
            {
                selectable.IsSelected = false;
                LoggerHelper.Trace("Removed tag from task list");
            }

        }

        /// <summary>
        /// Builds the new list from the add panel and sends it to the server. Ordered entries are
        /// attached first, in panel order; a failure there is logged and the save continues with
        /// the entries attached so far. Selected tag names are then copied. Only a non-null reply
        /// from AddMissionList closes and clears the panel; a null reply leaves the panel open with
        /// its contents.
        /// </summary>
        private async void OnSaveNewMissionListCommandExe()
        {
            try
            {
                NewMissionList.OrderedMissionIds = new List<object>();
                try
                {
                    foreach (OrderedMissionViewModel orderedMission in NewMissionListSelectedOrderedMissions)
                    {
                        await NewMissionList.AddOrderdMissionAsync(orderedMission);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex);
                }

                // Retrieve the selected Tags
                List<TagViewModel> selectableTags = SelectableTagSuggestions.Where(t => t.IsSelected).ToList();
                // Tags come from the shared suggestions' IsSelected flags, not from the list
                // itself.
                NewMissionList.Tags = selectableTags.Select(t => t.Name).ToList();

                IMissionListType missionListWithId = await _wfmProxy.AddMissionList(NewMissionList);

                if (missionListWithId != null)
                {
                    LoggerHelper.Trace("Added Task List named: " + missionListWithId.Name + "to DB");
                    CloseNewMissionListCommand.Execute();
                    NewMissionList.Reset();
                    NewMissionListSelectedOrderedMissions.Clear();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }
        }

        /// <summary>
        /// Saves an edit in three passes. New entries (null Id) are created, and existing entries
        /// that differ from their baseline entry are sent to UpdateOrderType. Tags and id lists are
        /// then rebuilt and the list is updated. If the server returns the list, baseline entries
        /// no longer in the panel are deleted. An exception is logged and leaves the panel open;
        /// otherwise it closes, even after a null reply.
        /// </summary>
        private async void OnUpdateMissionListCommandExe()
        {
            try
            {
                foreach (OrderedMissionViewModel orderedMission in UpdatedMissionListOrderedMissions)
                {
                    // A null Id marks an entry added in this edit; it has no baseline entry to
                    // compare with.
                    if (orderedMission.Id == null)
                    {
                        await UpdatedMissionList.AddOrderdMissionAsync(orderedMission);
                        continue;
                    }

                    // Existing entries are looked up by Id in the baseline;
                    // OrderedMissionViewModel.Equals then decides whether they changed.
                    OrderedMissionType cleanedOrderedMission = _cleanedUpdatedMissionList.OrderedMissions.FirstOrDefault(om => om.Id.Equals(orderedMission.Id));
                    OrderedMissionViewModel cleanedOrderedMissionViewModel = new OrderedMissionViewModel(cleanedOrderedMission);

                    if (!orderedMission.Equals(cleanedOrderedMissionViewModel))
                    {
                        await _wfmProxy.UpdateOrderType(orderedMission);
                    }
                }

                // Retrieve the selected Tags
                List<TagViewModel> selectedTags = SelectableTagSuggestions.Where(t => t.IsSelected).ToList();
                // Tag names come from the shared suggestions' selection flags, as in the
                // can-execute checks.
                UpdatedMissionList.Tags = selectedTags.Select(t => t.Name).ToList();

                // Both id lists follow panel order, so moving an entry changes the stored order of
                // MissionIds.
                UpdatedMissionList.OrderedMissionIds = UpdatedMissionListOrderedMissions.Select(m => m.Id).ToList();
                UpdatedMissionList.MissionIds = UpdatedMissionListOrderedMissions.Select(m => m.MissionId).ToList();

                IMissionListType updatedMissionList = await _wfmProxy.UpdateMissionList(UpdatedMissionList);

                if (updatedMissionList != null)
                {
                    LoggerHelper.Trace("Updated Task List named: " + updatedMissionList.Name);
                    // Removes baseline entries the user took out. Example: baseline entry ids [1,
                    // 2, 3] and panel entry ids [1, 3] delete entry 2.
                    foreach (OrderedMissionType missionOrdered in _cleanedUpdatedMissionList.OrderedMissions)
                    {
                        if (UpdatedMissionListOrderedMissions.FirstOrDefault(o => missionOrdered.Id.Equals(o.Id)) != null)
                        {
                            continue;
                        }

                        await _wfmProxy.DeleteOrderType(missionOrdered);
                    }
                }

                // Clears selection so the next panel opens without these tags marked.
                selectedTags.ForEach(t => t.IsSelected = false);

                CloseUpdateMissionListCommand.Execute();
                // The panel's entries and the editable list are cleared after closing, so a later
                // Reset or show starts from fresh data.
                UpdatedMissionListOrderedMissions.Clear();
                UpdatedMissionList.Reset();
                ResetUpdatedMissionListCommand.RaiseCanExecuteChanged();
                UpdateMissionListCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }
        }

        /// <summary>
        /// Enabled only during an edit (baseline set), when at least one ordered entry remains, and
        /// when entries, order, mission ids or selected tags differ from the baseline. It differs
        /// from the Reset check only in the empty-list rule, so a list with no entries can be reset
        /// but not saved.
        /// </summary>
        private bool OnUpdateMissionListCommandCanExe()
        {
            if (_cleanedUpdatedMissionList != null)
            {
                if (UpdatedMissionListOrderedMissions.Count == 0)
                {
                    return false;
                }
                // Selected tags differ when the counts differ or a baseline tag is not selected.
                // Together the checks catch swaps: baseline [a, b] against selection [a, c] has
                // equal counts but b missing.
                bool dirtyTags = false;

                if (_cleanedUpdatedMissionList?.Tags != null)
                {
                    List<string> fromWindow = SelectableTagSuggestions.Where(t => t.IsSelected).Select(t => t.Name).ToList();
                    if (fromWindow.Count != _cleanedUpdatedMissionList.Tags.Count)
                    {
                        dirtyTags = true;
                    }
                    if (_cleanedUpdatedMissionList.Tags.Any(tag => !fromWindow.Contains(tag)))
                    {
                        dirtyTags = true;
                    }
                }

                return IsDirtyMissionListOrderedMissions() ||
                       IsDirtyMissionListMissions() || dirtyTags;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the edit panel from SelectedMissionList and the baseline: a new editable list,
        /// available missions, tag selection, order and ordered entries. It then re-subscribes,
        /// because the editable list and the ordered collection are new instances.
        /// </summary>
        private void OnResetUpdatedMissionListCommandExe()
        {

            UpdatedMissionList = new MissionListViewModel(SelectedMissionList);

            // Same rule as when the edit opened: all loaded missions minus the baseline's
            // missions.
            UpdatedMissionListAvailableMissions = new ObservableCollection<MissionViewModel>(Missions.Except(_cleanedUpdatedMissionList.Missions.Select(o => new MissionViewModel(o))));

            SelectableTagSuggestions.ForEach(tag => tag.IsSelected = _cleanedUpdatedMissionList.Tags.Contains(tag.Name));

            // Taking Order from the baseline makes the order comparison in
            // IsDirtyMissionListOrderedMissions equal right after a reset.
            UpdatedMissionList.Order = _cleanedUpdatedMissionList.Order;

            UpdatedMissionListOrderedMissions = new TrulyObservableCollection<OrderedMissionViewModel>(_cleanedUpdatedMissionList.OrderedMissions.Select(o => new OrderedMissionViewModel(o)));
            ResetUpdatedMissionListCommand.RaiseCanExecuteChanged();
            UpdateMissionListCommand.RaiseCanExecuteChanged();

            SubscribeOnMissionListChanged();
        }


        /// <summary>
        /// Same comparison as the Update check but without the non-empty rule, so Reset is offered
        /// whenever anything differs from the baseline.
        /// </summary>
        private bool OnResetUpdatedMissionListCommandCanExe()
        {

            if (_cleanedUpdatedMissionList != null)
            {
                bool dirtyTags = false;

                if (_cleanedUpdatedMissionList?.Tags != null)
                {
                    List<string> fromWindow = SelectableTagSuggestions.Where(t => t.IsSelected).Select(t => t.Name).ToList();
                    if (fromWindow.Count != _cleanedUpdatedMissionList.Tags.Count)
                    {
                        dirtyTags = true;
                    }
                    if (_cleanedUpdatedMissionList.Tags.Any(tag => !fromWindow.Contains(tag)))
                    {
                        dirtyTags = true;
                    }
                }

                return IsDirtyMissionListOrderedMissions() ||
                       IsDirtyMissionListMissions() || dirtyTags;
            }
            return false;
        }

        /// <summary>
        /// Reports changes in the ordered entries, checked in order. It compares the entry count
        /// with the baseline's ordered ids, then the list's Order value. It then checks for any
        /// mission id not on the baseline, then for any entry that differs from the baseline entry
        /// of the same mission. Example: a baseline with 2 entries and a panel with 3 returns true
        /// at the first check.
        /// </summary>
        private bool IsDirtyMissionListOrderedMissions()
        {
            if (_cleanedUpdatedMissionList.OrderedMissionIds != null && UpdatedMissionListOrderedMissions.Count != _cleanedUpdatedMissionList.OrderedMissionIds.Count)
            {
                return true;
            }

            if (!UpdatedMissionList.Order.Equals(_cleanedUpdatedMissionList.Order))
            {
                return true;
            }

            if (UpdatedMissionListOrderedMissions.Select(orderedMission => orderedMission.MissionId).ToList().Any(id => !_cleanedUpdatedMissionList.MissionIds.Contains(id)))
            {
                return true;
            }

            // Entries are matched by MissionId, not Id, so an entry added in this edit for a
            // mission already on the list is compared with that mission's baseline entry.
            return UpdatedMissionListOrderedMissions.Select(orderedMission => new { orderedMission, clean = _cleanedUpdatedMissionList.OrderedMissions.FirstOrDefault(om => om.MissionId.Equals(orderedMission.MissionId)) })
                .Where(a => !a.orderedMission.Equals(new OrderedMissionViewModel(a.clean))).Select(a => a.orderedMission).Any();
        }

        /// <summary>
        /// Compares panel mission ids in display order with the baseline's MissionIds using
        /// SequenceEqual. Moving an entry therefore counts as a change even with the same set: [a,
        /// b] against [b, a] is dirty. Both empty is clean.
        /// </summary>
        private bool IsDirtyMissionListMissions()
        {
            List<object> missionIds = UpdatedMissionListOrderedMissions.Select(orderedMission => orderedMission.MissionId).ToList();

            if (!_cleanedUpdatedMissionList.MissionIds.Any() && !missionIds.Any())
            {
                return false;
            }

            return _cleanedUpdatedMissionList.MissionIds == null || !missionIds.SequenceEqual(_cleanedUpdatedMissionList.MissionIds);
        }

        /// <summary>
        /// Asks for confirmation with a localized Yes/No message that includes the list name; only
        /// Yes continues. ConfigureAwait(true) resumes on the captured context, so closing the edit
        /// panel afterwards happens there.
        /// </summary>
        private async void OnDeleteMissionListCommandExe(MissionListViewModel toDelete)
        {
            string messageText = LocalizeMarkupExtension.Localize<string>("DeleteMissionListConfirmation_Txt") + ":\n"
                           + toDelete.Name;
            var messageBoxResult = await UserInteractionHelper.ShowMessageAsync(messageText, LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"), UserMessageOption.YesNo).ConfigureAwait(true);
            if (messageBoxResult != System.Windows.MessageBoxResult.Yes)
                return;

            _wfmProxy.DeleteMissionList(toDelete);
            // Closes the edit panel only when the deleted list is the one currently being edited,
            // matched by Id.
            if (toDelete.Id == SelectedMissionList?.Id)
            {
                CloseUpdateMissionListCommand.Execute();
            }
        }

        /// <summary>
        /// Creates a new list named ClonedName, taking its creator, organization, description,
        /// missions, mission ids and ordered entries and ids from the list passed in, and adds it
        /// through the proxy. ClonedName is cleared afterwards even when the parameter is not a
        /// MissionListViewModel, which disables the command again.
        /// </summary>
        private void OnCloneMissionListCommandExe(object obj)
        {
            if (obj is MissionListViewModel toClone)
            {
                var newMissionList = new MissionListViewModel
                {
                    Name = ClonedName,
                    CreatedBy = toClone.CreatedBy,
                    OrgId = toClone.OrgId,
                    Missions = toClone.Missions,
                    Description = toClone.Description,
                    MissionIds = toClone.MissionIds,
                    OrderedMissions = toClone.OrderedMissions,
                    OrderedMissionIds = toClone.OrderedMissionIds
                };
                _wfmProxy.AddMissionList(newMissionList);
            }
            ClonedName = string.Empty;
        }

        private bool OnCloneMissionListCommandCanExe(object obj)
        {
            // Enabled for any name other than the empty string, including whitespace-only names.
            return ClonedName != string.Empty;
        }

        private void OnExportQuestionsCommandExe()
        {
            // Writes the currently loaded MissionLists to Excel through WfmExportHelper.
            WfmExportHelper.ExportMissionListsToExcel(MissionLists);
        }

        private void OnImportMissionListsCommandExe()
        {
            // WfmImportHelper handles the import; this view model passes it nothing.
            WfmImportHelper.ImportMissionListFromExcel();
        }

        /// <summary>
        /// Text starting with '#' switches to tag search. Otherwise a mission, list or ordered
        /// entry matches when its name contains the text, ignoring case; an ordered entry uses its
        /// mission's name. Blank text matches every item of those three types, and items of any
        /// other type never match. Example: "pump" matches "Main Pump Check".
        /// </summary>
        private bool Filter(object item, string text)
        {
            if (text.StartsWith("#"))
            {
                return FilterByTag(item, text);
            }

            if (item is MissionViewModel itemMission)
            {
                return itemMission.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || string.IsNullOrWhiteSpace(text);
            }

            if(item is MissionListViewModel itemMissionList)
            {
                return itemMissionList.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || string.IsNullOrWhiteSpace(text);
            }

            if (item is OrderedMissionViewModel itemOrderedMission)
            {
                return itemOrderedMission.MissionVM.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || string.IsNullOrWhiteSpace(text);
            }

            return false;
        }

        /// <summary>
        /// Drops the leading '#' and keeps missions or lists with any tag that contains the rest,
        /// ignoring case. "#" alone, or "#" followed only by whitespace, keeps every item. With
        /// real search text, ordered entries and other types are hidden. Example: "#saf" matches
        /// the tag "Safety".
        /// </summary>
        private bool FilterByTag(object item, string text)
        {
            if (text.Length > 1)
            {
                string searchText = text.Substring(1, text.Length - 1);
                if (string.IsNullOrWhiteSpace(searchText))
                {
                    return true;
                }

                if (item is MissionViewModel itemMission)
                {
                    return itemMission.Tags.Any(tag => tag.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
                }

                if(item is MissionListViewModel itemMissionList)
                {
                    return itemMissionList.Tags.Any(tag => tag.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
                }

                return false;
            }

            return true;
        }

        #region InnerClass

        /// <summary>
        /// Asks for a save path with a default name holding a timestamp. It passes the organization
        /// name from the dispatcher service, or a localized not-available label when the service or
        /// name is missing. It then writes the selected lists' QR records to a PDF.
        /// </summary>
        private void OnExportQrTasksCommandExe()
        {
            string filePath = AccessControlHelper.GetFileNameToSave("WFM Qr Data_" + DateTime.Now.ToNativeDigits("yyyyMMddHHmmss"));

            string testName = ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?.OrganizationName;
            if (string.IsNullOrEmpty(testName) || string.IsNullOrWhiteSpace(testName))
            {
                testName = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
            }
            ExportHelper.QrDataToPdf(Infrastructure.Common.Export.ReportType.QrData, filePath, testName, SelectQrData().ToList());
        }
        /// <summary>
        /// Lazily yields one record per QR code of every mission in each selected list, with the
        /// mission id, the code, an empty third value and the mission name. Missions without a code
        /// collection are skipped. Example: missions with 2 codes and with none give 2 records; a
        /// mission on two selected lists yields its codes twice.
        /// </summary>
        private IEnumerable<QrDataRecord> SelectQrData()
        {
            foreach (var missionLists in SelectedMissionListsQrCollection)
            {
                foreach (var mission in missionLists.Missions)
                {
                    if (mission.PrQrCodeCollection != null)
                    {
                        for (int i = 0; i < mission.PrQrCodeCollection.Count; i++)
                        {
                            yield return new QrDataRecord(mission.Id.ToString(), mission.PrQrCodeCollection.ElementAt(i), "",mission.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves every remaining available list to the selected side, leaving the available side
        /// empty.
        /// </summary>
        private void OnSelectAllQrTasksCommandExe()
        {
            SelectedMissionListsQrCollection.AddRange(AvailableMissionListsQrCollection);
            AvailableMissionListsQrCollection.Clear();
        }
        /// <summary>
        /// Prepares the QR panel: all loaded lists become available and none are selected.
        /// </summary>
        private void OnExportQrButtonCommandExe()
        {
            AvailableMissionListsQrCollection.Clear();
            AvailableMissionListsQrCollection.AddRange(MissionLists);
            SelectedMissionListsQrCollection.Clear();
            ClearSearch?.Invoke();
        }
        #endregion InnerClass
        /// <summary>
        /// Wraps the new mission in a MissionViewModel unless it already is one. It then appends
        /// that same instance to both available collections on the UI thread. Only these two
        /// collections change; Missions is left as loaded.
        /// </summary>
        public void OnWfmMissionArrived(IMissionType newMission)
        {
            

            if (newMission != null)
            {
                ThreadAwareBindableBase.OnUiThread(() =>
                {
                    MissionViewModel _newMission = newMission is MissionViewModel ? newMission as MissionViewModel : new MissionViewModel(newMission); 
                    NewMissionListAvailableMissions.Add(_newMission);
                    UpdatedMissionListAvailableMissions.Add(_newMission); 
                });
            }
        }

        /// <summary>
        /// Removes the deleted mission from the add panel: from its available missions, matched by
        /// MissionViewModel equality, and from its chosen ordered entries, matched by MissionId
        /// against the wrapper's Id. The remaining entries are renumbered from 1, so entries 1, 2,
        /// 3 with the second deleted become 1, 2. The edit panel's collections are not changed
        /// here.
        /// </summary>
        public void OnWfmMissionDelete(IMissionType missionDeleted)
        {
            var toDelete = new MissionViewModel(missionDeleted);

            if(missionDeleted!=null && NewMissionListAvailableMissions.Contains(toDelete))
            {
                ThreadAwareBindableBase.OnUiThread(()=> 
                NewMissionListAvailableMissions.Remove(toDelete));
            }

            var _missionDeleted = NewMissionListSelectedOrderedMissions.FirstOrDefault(m=>m.MissionId.Equals(toDelete.Id));
            if (missionDeleted != null && NewMissionListSelectedOrderedMissions.Count > 0 && NewMissionListSelectedOrderedMissions.Contains(_missionDeleted))
            {
                NewMissionListSelectedOrderedMissions.Remove(_missionDeleted);
                // Serial numbers follow position, so they stay contiguous from 1 after a removal.
                for (int i = 0; i < NewMissionListSelectedOrderedMissions.Count; i++)
                {
                    NewMissionListSelectedOrderedMissions.ElementAt(i).SerialNumber = i + 1;
                }
            }
        }

        /// <summary>
        /// Unsubscribes both event handlers before base disposal, so the event service stops
        /// calling into this view model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            EventService.GetEvent<WfmMissionArrived>().Unsubscribe(OnWfmMissionArrived);
            EventService.GetEvent<WfmMissionDeleted>().Unsubscribe(OnWfmMissionDelete);
            base.Dispose(disposing);
        }
    }
}
