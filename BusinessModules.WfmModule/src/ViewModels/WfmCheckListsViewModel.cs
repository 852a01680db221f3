/*
 * Backs a checklist management screen: it loads the question catalogue, the checklists and the tag
 * suggestions, then drives an add panel for drafting a new checklist and an edit panel for
 * changing an existing one, plus delete and clone. Editing keeps two separate copies of the chosen
 * checklist: UpdatedChecklist and UpdatedOrderedQuestion take the user's edits, while
 * _cleanedUpdatedChecklist stays as the baseline. CompareOrderedQuestions and
 * CompareChecklistQuestions compare the two to decide whether the reset and update commands are
 * enabled. SubscribeOnChecklistChanged re-evaluates those commands on each edit and must be called
 * again whenever the working instances are replaced. Both panels share the tag suggestion list and
 * mark selection with IsSelected, so each panel clears those flags when it opens or closes.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using Prism.Commands;
using DelegateCommand = Prism.Commands.DelegateCommand;
using Prism.Events;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using BusinessModules.WfmModule.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using CommonServiceLocator;
using Infrastructure.Common;

namespace BusinessModules.WfmModule.ViewModels
{

    public class WfmCheckListsViewModel : BaseViewModel, IClearSearchDataContext
    {
        /// <summary>
        /// Unedited copy of the checklist open in the edit panel, assigned in
        /// OnShowUpdateChecklistCommandExe. It is null until the edit panel first opens, which is
        /// why both CanExecute checks test for null before comparing against it.
        /// </summary>
        private ChecklistViewModel _cleanedUpdatedChecklist;
        private readonly IWfmProxyService _wfmProxy;
        /// <summary>
        /// Owns the edit-panel subscriptions made in SubscribeOnChecklistChanged. Canceling it ends
        /// those subscriptions, so handlers watching a previous checklist stop raising
        /// CanExecuteChanged.
        /// </summary>
        CancellationTokenSource _cts = null;

        /// <summary>
        /// Tag list shared by the add and edit panels. A tag's IsSelected flag marks it as chosen
        /// for whichever panel is open. The list stays null until RetrieveAllTagsAsync assigns it.
        /// </summary>
        TrulyObservableCollection<TagViewModel> _selectableTagSuggestions;
        #region properties

        #region public
        /// <summary>
        /// Raised when the add or edit panel opens, so the view can clear its search text.
        /// </summary>
        public event Action ClearSearch;

        private bool isBusyCheckListTab;
        /// <summary>
        /// Busy flag for the checklist tab, set true while RetrieveAllChecklistsAsync waits for
        /// data. Like the other setters here, it raises PropertyChanged only when the value
        /// actually changes, so bindings are not refreshed for no reason.
        /// </summary>
        public bool IsBusyCheckListTab
        {
            get
            {
                return this.isBusyCheckListTab;
            }
            set
            {
                if (this.isBusyCheckListTab == value)
                {
                    return;
                }

                this.isBusyCheckListTab = value;
                this.OnPropertyChanged(nameof(this.IsBusyCheckListTab));
            }
        }

        private IDispatcherInformationService dispatcherInfo;
        public IDispatcherInformationService DispatcherInfo
        {
            get
            {
                return this.dispatcherInfo;
            }
            set
            {
                if (object.Equals(this.dispatcherInfo, value))
                {
                    return;
                }

                this.dispatcherInfo = value;
                this.OnPropertyChanged(nameof(this.DispatcherInfo));
            }
        }

        private WfmDataProviderService wfmData;
        /// <summary>
        /// Data source that InitAsync queries for questions, checklists and tag suggestions.
        /// </summary>
        public WfmDataProviderService WfmData
        {
            get
            {
                return wfmData;
            }
            set
            {
                if (object.Equals(wfmData, value))
                {
                    return;
                }

                wfmData = value;
                OnPropertyChanged(nameof(WfmData));
            }
        }

        /// <summary>
        /// Visibility of the add panel. OnShowOrHideAddChecklistCommandExe toggles it and
        /// OnCloseNewChecklistCommandExe clears it.
        /// </summary>
        private bool isAddChecklistShown;
        public bool IsAddChecklistShown
        {
            get
            {
                return isAddChecklistShown;
            }
            set
            {
                if (isAddChecklistShown == value)
                {
                    return;
                }

                isAddChecklistShown = value;
                OnPropertyChanged(nameof(IsAddChecklistShown));
            }
        }

        /// <summary>
        /// Visibility of the edit panel. It is set by OnShowUpdateChecklistCommandExe and cleared
        /// by OnCloseUpdateChecklistCommandExe.
        /// </summary>
        private bool isUpdateChecklistShown;
        public bool IsUpdateChecklistShown
        {
            get { return isUpdateChecklistShown; }
            set
            {
                if (isUpdateChecklistShown == value)
                {
                    return;
                }

                isUpdateChecklistShown = value;
                OnPropertyChanged(nameof(IsUpdateChecklistShown));
            }
        }


        private ObservableCollection<ChecklistViewModel> _checklists { get; set; }
        /// <summary>
        /// Within this class the list is only assigned by RetrieveAllChecklistsAsync. The add,
        /// update, delete and clone calls go to the proxy service and do not touch it here.
        /// </summary>
        public ObservableCollection<ChecklistViewModel> Checklists
        {
            get { return this._checklists; }
            set
            {
                if (object.Equals(Checklists, value))
                {
                    return;
                }

                this._checklists = value;
                OnPropertyChanged(nameof(Checklists));
            }
        }

        private ObservableCollection<QuestionViewModel> _questions { get; set; }
        /// <summary>
        /// Full question catalogue. Both available-question lists are built from it as new
        /// collections, so removing an item from those lists leaves the catalogue unchanged.
        /// </summary>
        public ObservableCollection<QuestionViewModel> Questions
        {
            get { return this._questions; }
            set
            {
                if (object.Equals(Questions, value))
                {
                    return;
                }

                this._questions = value;
                OnPropertyChanged(nameof(Questions));
            }
        }

        private ChecklistViewModel _selectedChecklist { get; set; }
        /// <summary>
        /// Checklist the edit panel was opened for. OnResetUpdatedChecklistCommandExe rebuilds the
        /// working copy from it, and the delete handler compares its Id to decide whether the open
        /// panel must close.
        /// </summary>
        public ChecklistViewModel SelectedChecklist
        {
            get { return this._selectedChecklist; }
            set
            {
                if (object.Equals(_selectedChecklist, value))
                {
                    return;
                }
                _selectedChecklist = value;
                OnPropertyChanged(nameof(SelectedChecklist));
            }
        }

        private ChecklistViewModel _newChecklist { get; set; } = new ChecklistViewModel();
        /// <summary>
        /// Draft for the add panel. Save and close call Reset on this instance instead of replacing
        /// it, so bindings keep the same object.
        /// </summary>
        public ChecklistViewModel NewChecklist
        {
            get { return _newChecklist; }
            set
            {
                if (object.Equals(_newChecklist, value))
                {
                    return;
                }
                _newChecklist = value;
                OnPropertyChanged(nameof(NewChecklist));
            }
        }

        private ObservableCollection<OrderedQuestionViewModel> _newOrderedQuestion { get; set; } = new ObservableCollection<OrderedQuestionViewModel>();
        /// <summary>
        /// Questions picked in the add panel. They are copied into NewChecklist only when the draft
        /// is saved.
        /// </summary>
        public ObservableCollection<OrderedQuestionViewModel> NewOrderedQuestion
        {
            get { return _newOrderedQuestion; }
            set
            {
                if (object.Equals(NewOrderedQuestion, value))
                {
                    return;
                }

                _newOrderedQuestion = value;
                OnPropertyChanged(nameof(NewOrderedQuestion));
            }
        }

        private TrulyObservableCollection<OrderedQuestionViewModel> _updatedOrderedQuestion { get; set; } = new TrulyObservableCollection<OrderedQuestionViewModel>();
        /// <summary>
        /// Working list of ordered questions in the edit panel. It is replaced when the panel opens
        /// or resets. SubscribeOnChecklistChanged has to run after each replacement so that the new
        /// instance's adds and removes are observed.
        /// </summary>
        public TrulyObservableCollection<OrderedQuestionViewModel> UpdatedOrderedQuestion
        {
            get { return _updatedOrderedQuestion; }
            set
            {
                if (object.Equals(UpdatedOrderedQuestion, value))
                {
                    return;
                }

                _updatedOrderedQuestion = value;
                OnPropertyChanged(nameof(UpdatedOrderedQuestion));
            }
        }

        private ObservableCollection<QuestionViewModel> _newChecklistAvailableQuestions { get; set; } = new ObservableCollection<QuestionViewModel>();
        /// <summary>
        /// Questions the add panel can still offer. The list is rebuilt from the full catalogue
        /// each time the add panel is toggled.
        /// </summary>
        public ObservableCollection<QuestionViewModel> NewChecklistAvailableQuestions
        {
            get { return _newChecklistAvailableQuestions; }
            set
            {
                if (object.Equals(NewChecklistAvailableQuestions, value))
                {
                    return;
                }
                _newChecklistAvailableQuestions = value;
                OnPropertyChanged(nameof(NewChecklistAvailableQuestions));
            }
        }

        private ObservableCollection<QuestionViewModel> _updatedChecklistAvailableQuestions { get; set; } = new ObservableCollection<QuestionViewModel>();
        /// <summary>
        /// Questions the edit panel can offer: the catalogue minus those already in the baseline
        /// checklist.
        /// </summary>
        public ObservableCollection<QuestionViewModel> UpdatedChecklistAvailableQuestions
        {
            get { return _updatedChecklistAvailableQuestions; }
            set
            {
                if (object.Equals(UpdatedChecklistAvailableQuestions, value))
                {
                    return;
                }
                _updatedChecklistAvailableQuestions = value;
                OnPropertyChanged(nameof(UpdatedChecklistAvailableQuestions));
            }
        }

        private ChecklistViewModel _updatedChecklist { get; set; } = new ChecklistViewModel();
        /// <summary>
        /// Editable copy of the selected checklist. Its Order is watched and compared with the
        /// baseline, and its tags and question ids are filled in just before the update is sent.
        /// </summary>
        public ChecklistViewModel UpdatedChecklist
        {
            get { return this._updatedChecklist; }
            set
            {
                if (object.Equals(_updatedChecklist, value))
                {
                    return;
                }
                _updatedChecklist = value;
                OnPropertyChanged(nameof(UpdatedChecklist));
            }
        }

        public TrulyObservableCollection<TagViewModel> SelectableTagSuggestions
        {
            get { return this._selectableTagSuggestions; }
            set
            {
                if (object.Equals(SelectableTagSuggestions, value))
                {
                    return;
                }
                _selectableTagSuggestions = value;
                OnPropertyChanged(nameof(SelectableTagSuggestions));
            }
        }

        private DelegateCommand<object> _addNewTagCommand;
        /// <summary>
        /// Adds the text typed in the tag box as a new selected tag. CanExecute is re-evaluated
        /// whenever TagSearchText changes.
        /// </summary>
        public DelegateCommand<object> AddNewTagCommand
        {
            get { return this._addNewTagCommand; }
            set
            {
                if (object.Equals(AddNewTagCommand, value))
                {
                    return;
                }
                _addNewTagCommand = value;
                OnPropertyChanged(nameof(AddNewTagCommand));
            }
        }

        /// <summary>
        /// Only clears the tag's selection. The tag stays in the suggestion list.
        /// </summary>
        public DelegateCommand<object> DeleteTagBubbleCommand { get; }

        private string _tagSearchText;
        public string TagSearchText
        {
            get { return this._tagSearchText; }
            set
            {
                if (String.Equals(_tagSearchText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _tagSearchText = value;
                OnPropertyChanged(nameof(TagSearchText));
            }
        }

        private ICommand _showOrHideAddChecklistCommand { get; set; }
        public ICommand ShowOrHideAddChecklistCommand
        {
            get { return _showOrHideAddChecklistCommand; }
            set
            {
                if (object.Equals(_showOrHideAddChecklistCommand, value))
                {
                    return;
                }
                _showOrHideAddChecklistCommand = value;
                OnPropertyChanged(nameof(ShowOrHideAddChecklistCommand));
            }
        }

        private DelegateCommand _saveNewChecklistCommand { get; set; }
        public DelegateCommand SaveNewChecklistCommand
        {
            get { return _saveNewChecklistCommand; }
            set
            {
                if (object.Equals(_saveNewChecklistCommand, value))
                {
                    return;
                }
                _saveNewChecklistCommand = value;
                OnPropertyChanged(nameof(SaveNewChecklistCommand));
            }
        }

        /// <summary>
        /// Closes the add panel and discards the draft. Opening the edit panel also runs it.
        /// </summary>
        public DelegateCommand CloseNewChecklistCommand { get; }

        private DelegateCommand _resetUpdatedChecklistCommand { get; set; }
        public DelegateCommand ResetUpdatedChecklistCommand
        {
            get { return _resetUpdatedChecklistCommand; }
            set
            {
                if (object.Equals(_resetUpdatedChecklistCommand, value))
                {
                    return;
                }
                _resetUpdatedChecklistCommand = value;
                OnPropertyChanged(nameof(ResetUpdatedChecklistCommand));
            }
        }

        private ICommand _showUpdateChecklistCommand { get; set; }
        public ICommand ShowUpdateChecklistCommand
        {
            get { return _showUpdateChecklistCommand; }
            set
            {
                if (object.Equals(_showUpdateChecklistCommand, value))
                {
                    return;
                }
                _showUpdateChecklistCommand = value;
                OnPropertyChanged(nameof(ShowUpdateChecklistCommand));
            }
        }

        private DelegateCommand _closeUpdateChecklistCommand { get; set; }
        public DelegateCommand CloseUpdateChecklistCommand
        {
            get { return _closeUpdateChecklistCommand; }
            set
            {
                if (object.Equals(_closeUpdateChecklistCommand, value))
                {
                    return;
                }
                _closeUpdateChecklistCommand = value;
                OnPropertyChanged(nameof(CloseUpdateChecklistCommand));
            }
        }
        private DelegateCommand _updateChecklistCommand { get; set; }
        public DelegateCommand UpdateChecklistCommand
        {
            get { return _updateChecklistCommand; }
            set
            {
                if (object.Equals(_updateChecklistCommand, value))
                {
                    return;
                }
                _updateChecklistCommand = value;
                OnPropertyChanged(nameof(UpdateChecklistCommand));
            }
        }

        private ICommand _deleteChecklistCommand { get; set; }
        public ICommand DeleteChecklistCommand
        {
            get { return _deleteChecklistCommand; }
            set
            {
                if (object.Equals(_deleteChecklistCommand, value))
                {
                    return;
                }
                _deleteChecklistCommand = value;
                OnPropertyChanged(nameof(DeleteChecklistCommand));
            }
        }

        private DelegateCommand<object> _cloneChecklistCommand { get; set; }
        public DelegateCommand<object> CloneChecklistCommand
        {
            get { return _cloneChecklistCommand; }
            set
            {
                if (object.Equals(CloneChecklistCommand, value))
                {
                    return;
                }
                _cloneChecklistCommand = value;
                OnPropertyChanged(nameof(CloneChecklistCommand));
            }
        }

        private string _clonedName = string.Empty;
        /// <summary>
        /// Name given to a clone. CloneChecklistCommand observes this property, so the clone action
        /// is enabled only while it differs from the empty string.
        /// </summary>
        public string ClonedName
        {
            get
            {
                return _clonedName;
            }
            set
            {
                if (string.Equals(_clonedName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _clonedName = value;
                this.OnPropertyChanged(nameof(ClonedName));
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Search predicate for the lists. Blank text lets every item through, and a leading '#'
        /// switches to tag matching. Otherwise it does a case-insensitive substring match on
        /// question text or checklist name, and rejects any other item type. Example: "pump"
        /// matches a checklist named "Pump check", while "#pump" matches only by tag.
        /// </summary>
        static bool Filter(object item, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return true;
            }

            if (text.StartsWith("#"))
            {
                return FilterByTag(item, text);
            }

            if (item is QuestionViewModel question)
            {
                return question.Question.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            if (item is ChecklistViewModel checklist)
            {
                return checklist.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            if (item is OrderedQuestionViewModel orderedQuestion)
            {
                return orderedQuestion.Question.Question.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            return false;
        }

        /// <summary>
        /// Exposes the static Filter as a delegate so the view can bind its search to it.
        /// </summary>
        public Func<object, string, bool> FilterProperty
        {
            get
            {
                return Filter;
            }
        }

        /// <summary>
        /// Tag search. Only checklists are tested; any other item, and a bare "#", pass unfiltered.
        /// Example: "#saf" keeps a checklist tagged "Safety" because the substring match ignores
        /// case.
        /// </summary>
        static bool FilterByTag(object item, string text)
        {
            if (item is ChecklistViewModel mission && text.Length > 1)
            {
                // Drops the leading '#' so only the tag text is matched.
                string searchText = text.Substring(1, text.Length - 1);

                // Text such as "#   " has only whitespace after the '#', so every checklist
                // passes.
                if (string.IsNullOrWhiteSpace(searchText))
                {
                    return true;
                }

                return mission.Tags.Any(tag => tag.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
            }

            return true;
        }

        /// <summary>
        /// Asks for confirmation before deleting through the proxy. ConfigureAwait(true) resumes on
        /// the captured context, so the panel-closing command below runs on the same context the
        /// command started on.
        /// </summary>
        private async void OnDeleteChecklistCommandExe(ChecklistViewModel toDelete)
        {
            string checklistName = toDelete.Name;

            var result = await UserInteractionHelper.ShowMessageAsync(
                $"{LocalizeMarkupExtension.Localize<string>("DeleteChecklistConfirmation_Txt")}:\n" + checklistName,
                LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"),
                UserMessageOption.YesNo).ConfigureAwait(continueOnCapturedContext: true);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            await _wfmProxy.DeleteChecklist(toDelete);

            // Compares by Id, so the open edit panel closes even when the deleted checklist is a
            // different instance of the same checklist.
            if (toDelete.Id == SelectedChecklist?.Id)
            {
                CloseUpdateChecklistCommand.Execute();
            }
        }

        /// <summary>
        /// Throws away edits by rebuilding the working copy from SelectedChecklist while taking
        /// Order from the baseline. Available questions, ordered questions and tag flags are
        /// rebuilt from the baseline. The Except call works only through QuestionViewModel
        /// equality, because the baseline questions are wrapped in new instances.
        /// </summary>
        private void OnResetUpdatedChecklistCommandExe()
        {
            UpdatedChecklist = new ChecklistViewModel(SelectedChecklist);
            UpdatedChecklist.Order = _cleanedUpdatedChecklist.Order;
            UpdatedChecklistAvailableQuestions = new ObservableCollection<QuestionViewModel>(Questions.Except(_cleanedUpdatedChecklist.Questions.Select(o => new QuestionViewModel(o))));
            UpdatedOrderedQuestion = new TrulyObservableCollection<OrderedQuestionViewModel>(_cleanedUpdatedChecklist.OrderedQuestions.Select(o => new OrderedQuestionViewModel(o)));
            SelectableTagSuggestions.ForEach(tag => tag.IsSelected = _cleanedUpdatedChecklist.Tags.Contains(tag.Name));

            // With the state back to the baseline, both comparisons should report no difference,
            // so the buttons are told to re-query and disable.
            ResetUpdatedChecklistCommand.RaiseCanExecuteChanged();
            UpdateChecklistCommand.RaiseCanExecuteChanged();
            // UpdatedChecklist and UpdatedOrderedQuestion are new instances now, so the watchers
            // must be attached to them.
            SubscribeOnChecklistChanged();
        }

        /// <summary>
        /// Enabled only when a baseline exists and either comparison finds a difference.
        /// </summary>
        private bool OnResetUpdatedChecklistCommandCanExe()
        {
            return _cleanedUpdatedChecklist != null && (CompareOrderedQuestions() || CompareChecklistQuestions());
        }

        /// <summary>
        /// Copies each picked question into the draft in list order, stores the names of the
        /// selected tags, then sends the draft to the proxy. A non-null result closes the panel,
        /// resets the draft and clears the tag flags. A null result or an exception leaves the
        /// panel open with its state; exceptions are only logged.
        /// </summary>
        private async void OnSaveNewChecklistCommandExe()
        {
            try
            {
                foreach (var question in this.NewOrderedQuestion)
                {
                    await NewChecklist.AddOrderdQuestionAsync(question);
                }

                List<TagViewModel> selectedTags = this.SelectableTagSuggestions.Where(t => t.IsSelected).ToList();
                NewChecklist.Tags = selectedTags.Select(t => t.Name).ToList();

                var added = await _wfmProxy.AddChecklist(NewChecklist);
                if (added != null)
                {
                    CloseNewChecklistCommand.Execute();
                    NewChecklist.Reset();
                    SelectableTagSuggestions.ForEach(t => t.IsSelected = false);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(OnSaveNewChecklistCommandExe));
            }
        }

        /// <summary>
        /// Saves the edit panel. Ordered questions without an Id are new and are added to the
        /// checklist. Those with an Id are compared with their baseline counterpart, and an update
        /// is sent only when they differ. After that the id lists are rebuilt, tags are stored, the
        /// checklist is updated, and orphaned ordered questions are deleted.
        /// </summary>
        private async void OnUpdateChecklistCommandExe()
        {
            try
            {
                foreach (var orderedQuestion in this.UpdatedOrderedQuestion)
                {
                    if (orderedQuestion.Id == null)
                    {
                        await UpdatedChecklist.AddOrderdQuestionAsync(orderedQuestion);
                    }
                    else if (!orderedQuestion.Equals(new OrderedQuestionViewModel(_cleanedUpdatedChecklist.OrderedQuestions.FirstOrDefault(oq => oq.Id.Equals(orderedQuestion.Id)))))
                    {
                        await _wfmProxy.UpdateOrderQuestionType(orderedQuestion);
                    }
                }
                // Both id lists follow the working list's order, so the saved order matches what
                // the user sees.
                UpdatedChecklist.QuestionId = UpdatedOrderedQuestion.Select(q => q.QuestionId).ToList();
                UpdatedChecklist.OrderedQuestionIds = UpdatedOrderedQuestion.Select(o => o.Id).ToList();

                // Selected tag names are copied into the checklist, then the flags are cleared,
                // because the shared suggestion list must not carry this selection into the next
                // panel.
                var selectedTags = SelectableTagSuggestions.Where(t => t.IsSelected).ToList();
                UpdatedChecklist.Tags = selectedTags.Select(t => t.Name).ToList();
                selectedTags.ForEach(t => t.IsSelected = false);

                var res = await _wfmProxy.UpdateChecklist(UpdatedChecklist);
                // Deletion runs only after the update succeeded. Example: baseline ordered
                // questions A, B, C with B removed by the user; B is missing from the returned
                // checklist, so DeleteOrderQuestionType is called for B.
                if (res != null)
                {
                    foreach (var orderedQuestion in _cleanedUpdatedChecklist.OrderedQuestions)
                    {
                        if (res.OrderedQuestions.FirstOrDefault(o => orderedQuestion.Id.Equals(o.Id)) == null)
                        {
                            await _wfmProxy.DeleteOrderQuestionType(orderedQuestion);
                        }
                    }
                }

                // The panel closes whether or not the update returned a result. After an exception
                // it stays open.
                CloseUpdateChecklistCommand.Execute();
            }

            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(OnUpdateChecklistCommandExe));
            }
            // Runs after success and after a logged failure alike, so the working copy is cleared
            // and the buttons re-query in both cases.
            UpdatedChecklist.Reset();
            ResetUpdatedChecklistCommand.RaiseCanExecuteChanged();
            UpdateChecklistCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// A checklist must keep at least one question. Removing every question disables saving
        /// even though that differs from the baseline.
        /// </summary>
        private bool OnUpdateChecklistCommandCanExe()
        {
            if (UpdatedOrderedQuestion.Count < 1)
            {
                return false;
            }
            return _cleanedUpdatedChecklist != null && (CompareOrderedQuestions() || CompareChecklistQuestions());
        }

        /// <summary>
        /// When user enters value in autocompleteBox, adds a TagViewModel for new Tag.
        /// </summary>
        private void OnAddNewTagCommandExe(object obj)
        {
            if (obj is RadAutoCompleteBox radAutoComplete)
            {
                string newTagName = radAutoComplete.SearchText;
                SelectableTagSuggestions.Add(new TagViewModel(newTagName) { IsSelected = true });
                LoggerHelper.Trace($"Added tag named: {newTagName} to mission", nameof(OnAddNewTagCommandExe));
                radAutoComplete.SearchText = string.Empty;
            }
        }

        /// <summary>
        /// Normalizes TagSearchText as a side effect: leading spaces are trimmed and
        /// whitespace-only text becomes empty. Because the command observes this property, that may
        /// trigger another evaluation, which the setter's equality guard ends once the value is
        /// stable. Enabled only for non-blank text with no existing tag of exactly that name;
        /// string.Equals is ordinal and case-sensitive, so "safety" is allowed beside "Safety".
        /// </summary>
        private bool OnAddNewTagCommandCanExe(object obj)
        {
            TagSearchText = TagSearchText?.TrimStart();
            if (string.IsNullOrWhiteSpace(TagSearchText))
            {
                TagSearchText = string.Empty;
            }
            if (obj is RadAutoCompleteBox radAutoComplete)
            {
                if (radAutoComplete.ItemsSource is IEnumerable<TagViewModel> allTags && !string.IsNullOrWhiteSpace(radAutoComplete.SearchText))
                {
                    return allTags.FirstOrDefault(t => t.Name.Equals(radAutoComplete.SearchText)) == null;
                }
            }

            return false;
        }

        /// <summary>
        /// Works for any ISelectable, not only tags, by clearing its IsSelected flag.
        /// </summary>
        private void UnselectTagExe(object tag)
        {
            if (tag is ISelectable selectable)
            {
                selectable.IsSelected = false;
                LoggerHelper.Trace($"Removed tag from mission", nameof(UnselectTagExe));
            }
        }

        /// <summary>
        /// Opens the edit panel for a checklist. It closes the add panel, converts a checklist that
        /// has question ids but no ordered questions, restores that checklist's tag selection, and
        /// builds the working list. It then makes the edit and baseline copies, computes the
        /// available questions, and attaches the change watchers.
        /// </summary>
        private async void OnShowUpdateChecklistCommandExe(ChecklistViewModel toUpdate)
        {
            CloseNewChecklistCommand.Execute();

            // A checklist that has question ids but no ordered-question ids still uses the plain
            // id list, so ordered questions are generated for it first.
            if (toUpdate.QuestionId.Count > 0 && !toUpdate.OrderedQuestionIds.Any())
            {
                await UpgradeCheckList(toUpdate);
            }

            // Clears selections left by the other panel before applying this checklist's tags.
            SelectableTagSuggestions.ForEach(t => t.IsSelected = false);
            TagSearchText = string.Empty;

            foreach (var selectedTag in toUpdate.Tags)
            {
                TagViewModel selectableTag = SelectableTagSuggestions.FirstOrDefault(tag => tag.Name.Equals(selectedTag));
                if (selectableTag != null)
                {
                    selectableTag.IsSelected = true;
                }
                else
                {
                    // A tag name not found among the suggestions is added as selected, so it stays
                    // on the checklist when saved, and is logged as an error.
                    SelectableTagSuggestions.Add(new TagViewModel(selectedTag) { IsSelected = true });
                    LoggerHelper.Error($"Task has unexpected Tag name: {selectedTag}", nameof(OnShowUpdateChecklistCommandExe));
                }
            }

            UpdatedOrderedQuestion = new TrulyObservableCollection<OrderedQuestionViewModel>();
            foreach (var o in toUpdate.OrderedQuestions)
            {
                // Ordered questions whose Question is null are left out of the working list, and
                // their ids are removed from UpdatedChecklist.
                if (o.Question == null)
                {
                    UpdatedChecklist.OrderedQuestionIds.Remove(o.Id);
                    UpdatedChecklist.QuestionId.Remove(o.QuestionId);
                }
                else
                {
                    UpdatedOrderedQuestion.Add(new OrderedQuestionViewModel(o));
                }
            }
            // Edit and baseline are built as two separate ChecklistViewModel instances from the
            // same checklist, so edits to one do not show in the comparisons as changes to the
            // other.
            SelectedChecklist = toUpdate;
            UpdatedChecklist = new ChecklistViewModel(toUpdate);
            _cleanedUpdatedChecklist = new ChecklistViewModel(toUpdate);
            // Depends on QuestionViewModel equality, because the baseline questions are wrapped in
            // new instances before Except removes them from the catalogue.
            UpdatedChecklistAvailableQuestions = new ObservableCollection<QuestionViewModel>(Questions.Except(_cleanedUpdatedChecklist.Questions.Select(o => new QuestionViewModel(o))));
            IsUpdateChecklistShown = true;
            ResetUpdatedChecklistCommand.RaiseCanExecuteChanged();
            UpdateChecklistCommand.RaiseCanExecuteChanged();
            // Called after the new instances are assigned, so the watchers observe the objects the
            // panel actually edits.
            SubscribeOnChecklistChanged();
            ClearSearch?.Invoke();
        }

        /// <summary>
        /// Generates ordered questions from the plain id list with 1-based serial numbers in list
        /// order. Example: ids [q7, q3] become q7 with SerialNumber 1 and q3 with SerialNumber 2.
        /// The checklist is then sent to the proxy with these ordered questions.
        /// </summary>
        private async Task UpgradeCheckList(ChecklistViewModel toUpdate)
        {
            for (int i = 0; i < toUpdate.QuestionId.Count; i++)
            {
                OrderedQuestionViewModel orderedQuestion = new OrderedQuestionViewModel
                {
                    QuestionId = toUpdate.QuestionId.ElementAt(i),
                    SerialNumber = i + 1
                };
                await toUpdate.AddOrderdQuestionAsync(orderedQuestion);
            }
            _wfmProxy.UpdateChecklist(toUpdate);
        }

        /// <summary>
        /// Creates a new checklist named ClonedName that takes the source's owner, organization,
        /// questions, tags and order, and sends it to the proxy as a new checklist. ClonedName is
        /// cleared afterwards even when the argument is not a checklist.
        /// </summary>
        private void OnCloneChecklistCommandExe(object obj)
        {
            if (obj is ChecklistViewModel toclone)
            {
                var clone = new ChecklistViewModel()
                {
                    Name = ClonedName,
                    CreatedBy = toclone.CreatedBy,
                    OrgId = toclone.OrgId,
                    QuestionId = toclone.QuestionId,
                    Questions = toclone.Questions,
                    Tags = toclone.Tags,
                    OrderedQuestionIds = toclone.OrderedQuestionIds,
                    Order = toclone.Order,
                    OrderedQuestions = toclone.OrderedQuestions
                };
                _wfmProxy.AddChecklist(clone);
            }
            ClonedName = string.Empty;
        }

        private bool OnCloneChecklistCommandCanExe(object obj)
        {
            return ClonedName != string.Empty;
        }

        /// <summary>
        /// Detects membership changes. It returns true when the question count differs from the
        /// baseline's QuestionId count, when any question id is absent from the baseline, or when
        /// the selected tags differ from the baseline tags. Example: baseline tags [A, B] and
        /// selected [A, C] have equal counts, but B is missing, so the result is true. Order is not
        /// checked here.
        /// </summary>
        private bool CompareChecklistQuestions()
        {
            if (UpdatedOrderedQuestion.Count != _cleanedUpdatedChecklist?.QuestionId.Count)
            {
                return true;
            }

            foreach (object questionid in UpdatedOrderedQuestion.Select(question => question.QuestionId))
            {
                if (!_cleanedUpdatedChecklist.QuestionId.Contains(questionid))
                {
                    return true;
                }
            }

            // Tags are read from the shared selection flags, because the edit panel records tag
            // choices there rather than on UpdatedChecklist.
            List<string> tags = SelectableTagSuggestions.Where(t => t.IsSelected).Select(t => t.Name).ToList();
            if (tags.Count != _cleanedUpdatedChecklist.Tags.Count)
            {
                return true;
            }

            if (_cleanedUpdatedChecklist.Tags.Any(tag => !tags.Contains(tag)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Detects order and per-question changes. It checks the checklist Order, then the count
        /// against the baseline's OrderedQuestionIds when that list exists, then membership.
        /// Finally it pairs each working item with the baseline entry that has the same QuestionId
        /// and compares them. A change counts only if OrderedQuestionViewModel equality detects it.
        /// </summary>
        private bool CompareOrderedQuestions()
        {
            if (!_cleanedUpdatedChecklist.Order.Equals(UpdatedChecklist.Order))
            {
                return true;
            }

            if (_cleanedUpdatedChecklist?.OrderedQuestionIds != null)
            {
                if (UpdatedOrderedQuestion.Count != _cleanedUpdatedChecklist?.OrderedQuestionIds?.Count)
                {
                    return true;
                }
            }

            var questionIds = UpdatedOrderedQuestion.Select(orderedQuestion => orderedQuestion.QuestionId).ToList();
            if (questionIds.Any(id => !_cleanedUpdatedChecklist.QuestionId.Contains(id)))
            {
                return true;
            }

            // An item with no baseline counterpart is compared against a wrapper built from null,
            // so how that case compares depends on OrderedQuestionViewModel.
            var orderedQuestions = UpdatedOrderedQuestion
                .Select(orderedQuestion => new { orderedQuestion, clean = _cleanedUpdatedChecklist.OrderedQuestions.FirstOrDefault(oq => oq.QuestionId.Equals(orderedQuestion.QuestionId)) })
                .Where(a => !a.orderedQuestion.Equals(new OrderedQuestionViewModel(a.clean)))
                .Select(a => a.orderedQuestion);
            return orderedQuestions.Any();
        }

        /// <summary>
        /// Each observed change re-queries the reset and update commands so their buttons follow
        /// the edit state. The old subscriptions are canceled first, and each new Subscribe takes
        /// the fresh token so it ends when the next call cancels it.
        /// </summary>
        private void SubscribeOnChecklistChanged()
        {
            _cts?.Cancel();
            _cts = new CancellationTokenSource();

            UpdatedChecklist.OnPropertyChanges(ml => ml.Order)
                .Subscribe(_ =>
                {
                    ResetUpdatedChecklistCommand.RaiseCanExecuteChanged();
                    UpdateChecklistCommand.RaiseCanExecuteChanged();
                }, _cts.Token);

            UpdatedOrderedQuestion.Added()
                .Subscribe(_ =>
            {
                ResetUpdatedChecklistCommand.RaiseCanExecuteChanged();
                UpdateChecklistCommand.RaiseCanExecuteChanged();
            }, _cts.Token);

            UpdatedOrderedQuestion.Removed()
                            .Subscribe(_ =>
                            {
                                ResetUpdatedChecklistCommand.RaiseCanExecuteChanged();
                                UpdateChecklistCommand.RaiseCanExecuteChanged();
                            }, _cts.Token);

            // Detaching before attaching keeps exactly one tag handler no matter how often this
            // method runs.
            SelectableTagSuggestions.CollectionChanged -= SelectableTagSuggestionsCollectionChanged;
            SelectableTagSuggestions.CollectionChanged += SelectableTagSuggestionsCollectionChanged;
        }

        private void SelectableTagSuggestionsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ResetUpdatedChecklistCommand.RaiseCanExecuteChanged();
            UpdateChecklistCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Hides the panel and resets both the edit copy and the baseline. SelectedChecklist keeps
        /// its value.
        /// </summary>
        private void OnCloseUpdateChecklistCommandExe()
        {
            IsUpdateChecklistShown = false;
            UpdatedChecklist.Reset();
            _cleanedUpdatedChecklist?.Reset();
        }

        /// <summary>
        /// Toggles the add panel. The available questions are rebuilt from the catalogue, tag flags
        /// are cleared, and the edit panel is closed first because both panels share the tag
        /// selection. ClearSearch is raised only when the panel opens.
        /// </summary>
        private void OnShowOrHideAddChecklistCommandExe()
        {
            NewChecklistAvailableQuestions = new ObservableCollection<QuestionViewModel>(Questions);
            SelectableTagSuggestions.ForEach(t => t.IsSelected = false);
            TagSearchText = string.Empty;
            CloseUpdateChecklistCommand.Execute();
            IsAddChecklistShown = !IsAddChecklistShown;
            if (IsAddChecklistShown)
            {
                ClearSearch?.Invoke();
            }
        }

        /// <summary>
        /// Leaves the panel's available questions as they are; they are rebuilt the next time the
        /// add panel opens.
        /// </summary>
        private void OnCloseNewChecklistCommandExe()
        {
            IsAddChecklistShown = false;
            NewOrderedQuestion.Clear();
            NewChecklist.Reset();
        }

        /// <summary>
        /// Adds a newly created question to both available lists on the UI thread. A
        /// QuestionViewModel is reused as is, so both lists hold the same instance. A null question
        /// is ignored.
        /// </summary>
        public void OnWfmQuestionArrived(IQuestionType newQuestion)
        {
            if (newQuestion != null)
            {
                ThreadAwareBindableBase.OnUiThread(() =>
                {
                    QuestionViewModel questionViewModel = newQuestion as QuestionViewModel ?? new QuestionViewModel(newQuestion);
                    NewChecklistAvailableQuestions.Add(questionViewModel);
                    UpdatedChecklistAvailableQuestions.Add(questionViewModel);
                });
            }
        }

        /// <summary>
        /// Handles a deleted question. It is removed from the edit panel's available list. If it is
        /// still in the add panel's available list, it is removed from there too.
        /// Otherwise it is removed from the add panel's ordered questions.
        /// Matching depends on QuestionViewModel equality and on the Id.
        /// </summary>
        public void OnWfmQuestionDelete(IQuestionType questionDeleted)
        {
            QuestionViewModel toDelete = new QuestionViewModel(questionDeleted);

            if (questionDeleted != null)
            {
                ThreadAwareBindableBase.OnUiThread(() =>
                    {
                        UpdatedChecklistAvailableQuestions.Remove(toDelete);
                    });

                if (NewChecklistAvailableQuestions.Contains(toDelete))
                {
                    ThreadAwareBindableBase.OnUiThread(() =>
                        {
                            NewChecklistAvailableQuestions.Remove(toDelete);
                        });
                    return;
                }

                // Ordered entries are matched by their QuestionId against the deleted question's
                // Id.
                OrderedQuestionViewModel orderedToDelete = NewOrderedQuestion.FirstOrDefault(o => o.QuestionId.Equals(toDelete.Id));
                if (orderedToDelete != null)
                {
                    NewOrderedQuestion.Remove(orderedToDelete);
                }
            }
        }

        /// <summary>
        /// Removes the two event handlers subscribed in InitAsync before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            EventService.GetEvent<WfmNewQuestionAdded>().Unsubscribe(this.OnWfmQuestionArrived);
            EventService.GetEvent<WfmQuestionDeleted>().Unsubscribe(this.OnWfmQuestionDelete);
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Services come from the service locator. Clone and add-tag re-query CanExecute through
        /// ObservesProperty. Reset and update have no observed property and are re-queried by
        /// explicit RaiseCanExecuteChanged calls. Loading starts without being awaited, so the
        /// lists stay empty or null until it finishes.
        /// </summary>
        public WfmCheckListsViewModel()
        {
            this._wfmProxy = ServiceLocator.Current.GetInstance<IWfmProxyService>();
            this.DispatcherInfo = ServiceLocator.Current.GetInstance<IDispatcherInformationService>();
            this.WfmData = ServiceLocator.Current.GetInstance<WfmDataProviderService>();

            SaveNewChecklistCommand = new DelegateCommand(this.OnSaveNewChecklistCommandExe);
            ShowOrHideAddChecklistCommand = new DelegateCommand(this.OnShowOrHideAddChecklistCommandExe);
            CloseNewChecklistCommand = new DelegateCommand(this.OnCloseNewChecklistCommandExe);
            this.ResetUpdatedChecklistCommand = new DelegateCommand(this.OnResetUpdatedChecklistCommandExe, this.OnResetUpdatedChecklistCommandCanExe);
            this.ShowUpdateChecklistCommand = new DelegateCommand<ChecklistViewModel>(this.OnShowUpdateChecklistCommandExe);
            this.CloseUpdateChecklistCommand = new DelegateCommand(this.OnCloseUpdateChecklistCommandExe);
            this.UpdateChecklistCommand = new DelegateCommand(this.OnUpdateChecklistCommandExe, this.OnUpdateChecklistCommandCanExe);
            this.DeleteChecklistCommand = new DelegateCommand<ChecklistViewModel>(this.OnDeleteChecklistCommandExe);
            this.CloneChecklistCommand = new DelegateCommand<object>(this.OnCloneChecklistCommandExe, this.OnCloneChecklistCommandCanExe).ObservesProperty(() => ClonedName);
            this.AddNewTagCommand = new DelegateCommand<object>(this.OnAddNewTagCommandExe, this.OnAddNewTagCommandCanExe).ObservesProperty(() => TagSearchText);
            this.DeleteTagBubbleCommand = new DelegateCommand<object>(this.UnselectTagExe);

            InitAsync().RunInBackground();
        }

        private async Task InitAsync()
        {
            // The three loads run in parallel on the thread pool, so their property setters raise
            // PropertyChanged off the UI thread. The question events are subscribed only after all
            // three finish, with UIThread delivery. If any load throws, the subscriptions are
            // never made.
            await Task.WhenAll(
                Task.Run(() => RetrieveAllQuestionsAsync()),
                Task.Run(() => RetrieveAllChecklistsAsync()),
                Task.Run(() => RetrieveAllTagsAsync()));

            EventService.GetEvent<WfmNewQuestionAdded>().Subscribe(OnWfmQuestionArrived, ThreadOption.UIThread);
            EventService.GetEvent<WfmQuestionDeleted>().Subscribe(OnWfmQuestionDelete, ThreadOption.UIThread);
        }

        private async Task RetrieveAllTagsAsync()
        {
            // Replaces the whole suggestion list. Any tag handler attached to an earlier instance
            // stays on that old instance.
            SelectableTagSuggestions = await this.WfmData.GetAllOrganizationTagSuggestions();
            LoggerHelper.Trace("Get all Organization Tag Suggestions from WfmDataProviderService", nameof(this.RetrieveAllTagsAsync));
        }

        private async Task RetrieveAllChecklistsAsync()
        {
            // The busy flag covers only the checklist load; it is cleared after the list is
            // assigned.
            IsBusyCheckListTab = true;
            this.Checklists = await this.WfmData.GetAllWfmCheckList();
            IsBusyCheckListTab = false;
        }

        private async Task RetrieveAllQuestionsAsync()
        {
            // Catalogue used to build both available-question lists.
            this.Questions = await this.WfmData.GetAllWfmQuestion();
        }
    }
}
