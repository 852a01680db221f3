/*
 * Drives a WPF screen that lists questions and lets the user add, edit, clone, delete, export and
 * import them. The constructor resolves the proxy and data services, builds the commands and
 * starts a background load of the question list and tag suggestions, so both collections stay null
 * until that load assigns them. New questions are composed in NewQuestion. Edits go to
 * UpdatedQuestion, a copy that is compared against a second copy held as the baseline to decide
 * whether reset, update and the discard prompt apply. Tag choices for whichever draft is open live
 * in the IsSelected flags of SelectableTagSuggestions and are copied into the draft's Tags only
 * when it is sent to the proxy. Answer and option handlers change the draft lists directly and
 * then re-raise the dependent CanExecute checks themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using Prism.Commands;
using Proxies.ProxyServices.WFM;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Two panels share this instance: the add panel bound to NewQuestion and the edit panel bound
    /// to UpdatedQuestion. Opening the edit panel hides the add panel, and toggling the add panel
    /// first closes the edit panel, so these paths show at most one draft at a time.
    /// </summary>
    public class WfmQuestionsViewModel : BaseViewModel
    {

        /// <summary>
        /// Baseline copy of the question being edited, taken when the edit panel opens. The draft
        /// in UpdatedQuestion is compared with it to enable Reset and Update, to restore lists on
        /// clear and to decide whether closing needs a discard prompt.
        /// </summary>
        QuestionViewModel cleanedUpdatedQuestion;
        /// <summary>
        /// Token for the subscriptions on the current UpdatedQuestion instance.
        /// SubscribeOnQuestionChanged cancels and replaces it each time, so subscriptions on a
        /// replaced draft stop re-querying the commands.
        /// </summary>
        CancellationTokenSource _cts;
        /// <summary>
        /// Ends the NewQuestion subscription made in the constructor and is cancelled only in
        /// Dispose. That subscription stays on the instance present at construction, which the
        /// handlers in this class reset in place rather than replace.
        /// </summary>
        private readonly CancellationTokenSource _ctsNewQuestion;
        private readonly IWfmProxyService _wfmProxy;
        private bool isBusyQuestionTab;
        private IDispatcherInformationService _DispatcherInfo;
        private string newOptionalAnswerTxtInput;
        private string newExpectedAnswerTxtInput;
        private string updateOptionalAnswerTxtInput;
        private string updateExpectedAnswerTxtInput;
        private WfmDataProviderService _WfmData;
        private string updateQuestionName;
        private bool isAddQuestionShown;
        private bool isUpdateQuestionShown;
        private QuestionViewModel newQuestion = new QuestionViewModel();
        /// <summary>
        /// Starts empty. Opening a question for editing and the reset command replace it with fresh
        /// copies, which is why both resubscribe afterwards.
        /// </summary>
        private QuestionViewModel updatedQuestion = new QuestionViewModel();
        private QuestionViewModel selectedQuestion;
        private ObservableCollection<QuestionViewModel> questions;
        /// <summary>
        /// Tag suggestions shared by the add and edit panels, with IsSelected marking the tags
        /// chosen for the draft now open. It is null until RetrieveAllTagsAsync assigns it. Tags
        /// added here exist only locally until a save or update copies the selected names into the
        /// draft.
        /// </summary>
        private TrulyObservableCollection<TagViewModel> selectableTagSuggestions;
        private ICommand setOptionalAnswerCommand;
        private DelegateCommand<object> setExpectedAnswerCommand;
        private DelegateCommand<object> updateOptionalAnswerCommand;
        private DelegateCommand<object> updateExpectedAnswerCommand;
        private DelegateCommand clearNewOptionalAndExpectedCommand;
        private DelegateCommand clearUpdateOptionalAndExpectedCommand;
        private ICommand showOrHideAddQuestionCommand;
        private DelegateCommand saveNewQuestionCommand;
        private DelegateCommand closeNewQuestionCommand;
        private DelegateCommand resetUpdatedQuestionCommand;
        private ICommand showUpdateQuestionCommand;
        private DelegateCommand closeUpdateQuestionCommand;
        private DelegateCommand closeMessageUpdateQuestionCommand;
        private DelegateCommand updateQuestionCommand;
        private ICommand deleteQuestionCommand;
        private DelegateCommand exportQuestionCommand;
        private DelegateCommand exportQuestionsCommand;
        private DelegateCommand importQuestionsCommand;
        private DelegateCommand<object> cloneQuestionCommand;
        private DelegateCommand<object> addNewTagCommand;
        /// <summary>
        /// Name for the next clone. It is cleared after each clone attempt, which disables
        /// CloneQuestionCommand again through its ObservesProperty link.
        /// </summary>
        private string clonedName = string.Empty;
        private string tagSearchText;

        public WfmQuestionsViewModel()
        {
            // Services come from the service locator rather than the constructor signature, so
            // they must be registered before this view model is created.
            _wfmProxy = CommonServiceLocator.ServiceLocator.Current.GetInstance<IWfmProxyService>();
            DispatcherInfo = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDispatcherInformationService>();
            WfmData = CommonServiceLocator.ServiceLocator.Current.GetInstance<WfmDataProviderService>();

            SetOptionalAnswerCommand = new DelegateCommand<object>(OnSetOptionalAnswerCommandExe);
            // The expected-answer command has a CanExecute so that a choice can be marked expected
            // only once it is among the options. The option handler re-raises it whenever the
            // options change.
            SetExpectedAnswerCommand = new DelegateCommand<object>(OnSetExpectedAnswerCommandExe, CanExecuteSetExpAns);
            ShowOrHideAddQuestionCommand = new DelegateCommand(OnShowOrHideAddQuestionCommandExe);
            SaveNewQuestionCommand = new DelegateCommand(OnSaveNewQuestionCommandExe, OnSaveNewQuestionCommandCanExe);
            CloseNewQuestionCommand = new DelegateCommand(OnCloseNewQuestionCommandExe);
            ResetUpdatedQuestionCommand = new DelegateCommand(OnResetUpdatedQuestionCommandExe, OnResetUpdatedQuestionCommandCanExe);
            ShowUpdateQuestionCommand = new DelegateCommand<QuestionViewModel>(OnShowUpdateQuestionCommandExe);
            CloseUpdateQuestionCommand = new DelegateCommand(OnCloseUpdateQuestionCommandExe);
            CloseMessageUpdateQuestionCommand = new DelegateCommand(OnMessageCloseUpdateQuestionCommand);
            UpdateQuestionCommand = new DelegateCommand(OnUpdateQuestionCommandExe, OnUpdateQuestionCommandCanExe);
            DeleteQuestionCommand = new DelegateCommand<QuestionViewModel>(OnDeleteQuestionCommandExe);
            UpdateOptionalAnswerCommand = new DelegateCommand<object>(OnUpdateOptionalAnswerCommandExe);
            UpdateExpectedAnswerCommand =
                new DelegateCommand<object>(OnUpdateExpectedAnswerCommandExe, CanExecuteUpdateExpAns);
            ClearNewOptionalAndExpectedCommand = new DelegateCommand(ClearNewOptionalAndExpectedCommandExe);
            ClearUpdateOptionalAndExpectedCommand = new DelegateCommand(ClearUpdatedOptionalAndExpectedCommandExe);
            ExportQuestionCommand = new DelegateCommand(OnExportQuestionCommandExe);
            ExportQuestionsCommand = new DelegateCommand(OnExportQuestionsCommandExe);
            ImportQuestionsCommand = new DelegateCommand(OnImportQuestionsCommandExe);
            // ObservesProperty re-queries CanExecute whenever ClonedName raises PropertyChanged,
            // so the clone button follows the name box without manual RaiseCanExecuteChanged
            // calls.
            CloneQuestionCommand = new DelegateCommand<object>(OnCloneQuestionCommandExe, OnCloneQuestionCommandCanExe)
                .ObservesProperty(() => ClonedName);
            // Same pattern for the tag box: each TagSearchText change re-queries
            // OnAddNewTagCommandCanExe, which itself normalizes TagSearchText.
            AddNewTagCommand =
                new DelegateCommand<object>(OnAddNewTagCommandExe, OnAddNewTagCommandCanExe).ObservesProperty(() =>
                    TagSearchText);
            DeleteTagBubbleCommand = new DelegateCommand<object>(UnselectTagExe);


            _ctsNewQuestion = new CancellationTokenSource();
            // Any property change on the new-question draft re-evaluates the save rules. The
            // option and answer handlers also raise it explicitly after editing the Options and
            // ExpectedAns lists.
            NewQuestion?.OnAnyPropertyChanges()
                .Subscribe(_ =>
                {
                    SaveNewQuestionCommand.RaiseCanExecuteChanged();
                }, _ctsNewQuestion.Token);
            // Loading is not awaited, so the constructor returns at once. Questions and
            // SelectableTagSuggestions stay null until their loads assign them, and anything that
            // reads them earlier sees null.
            InitAsync().RunInBackground();
        }

        private async Task InitAsync()
        {
            // Both loads run on pool threads in parallel, and InitAsync finishes when both have
            // finished. Neither load depends on the other.
            await Task.WhenAll(Task.Run(async () => await RetrieveAllQuestionsAsync()),
                Task.Run(async () => await RetrieveAllTagsAsync() ));
        }
        
        private async Task RetrieveAllTagsAsync()
        {
            // Assigning through the property raises PropertyChanged, so bound views pick up the
            // new collection.
            SelectableTagSuggestions = await WfmData.GetAllOrganizationTagSuggestions();
            LoggerHelper.Trace("Get all Organization Tag Suggestions from WfmDataProviderService (question)", nameof(RetrieveAllTagsAsync));
        }

        private async Task RetrieveAllQuestionsAsync()
        {
            // The busy flag is set before the request and cleared once the list has been assigned.
            IsBusyQuestionTab = true;
            Questions = await WfmData.GetAllWfmQuestion();
            IsBusyQuestionTab = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Cancelling both sources ends the draft and new-question subscriptions registered
            // with their tokens before the base class disposes.
            _cts?.Cancel();
            _ctsNewQuestion?.Cancel();
            base.Dispose(disposing);
        }
        #region PublicProperties

        /// <summary>
        /// Private property for the baseline that still notifies. Setting it to a value that Equals
        /// the current one raises nothing.
        /// </summary>
        private QuestionViewModel _cleanedUpdatedQuestion
        {
            get => cleanedUpdatedQuestion;
            set
            {
                if (Equals(cleanedUpdatedQuestion, value))
                {
                    return;
                }
                cleanedUpdatedQuestion = value;
                OnPropertyChanged(() => _cleanedUpdatedQuestion);
            }
        }

        /// <summary>
        /// Set true while the question list loads. Each setter in this region returns early on an
        /// equal value, so PropertyChanged fires only on a real change.
        /// </summary>
        public bool IsBusyQuestionTab
        {
            get => isBusyQuestionTab;
            set
            {
                if (isBusyQuestionTab == value)
                {
                    return;
                }
                isBusyQuestionTab = value;
                OnPropertyChanged(() => IsBusyQuestionTab);
            }
        }
        
        /// <summary>
        /// Visibility of the add panel. It is toggled by ShowOrHideAddQuestionCommand and cleared
        /// after a successful save, on a confirmed close and when the edit panel opens.
        /// </summary>
        public bool IsAddQuestionShown
        {
            get => isAddQuestionShown;
            set
            {
                if (isAddQuestionShown == value)
                {
                    return;
                }
                isAddQuestionShown = value;
                OnPropertyChanged(() => IsAddQuestionShown);
            }
        }

        /// <summary>
        /// Visibility of the edit panel. It is set when a question is opened for editing and
        /// cleared by OnCloseUpdateQuestionCommandExe.
        /// </summary>
        public bool IsUpdateQuestionShown
        {
            get => isUpdateQuestionShown;
            set
            {
                if (isUpdateQuestionShown == value)
                {
                    return;
                }
                isUpdateQuestionShown = value;
                OnPropertyChanged(() => IsUpdateQuestionShown);
            }
        }

        /// <summary>
        /// Resolved in the constructor; nothing else in this class reads it.
        /// </summary>
        public IDispatcherInformationService DispatcherInfo
        {
            get => _DispatcherInfo;
            set
            {
                if (_DispatcherInfo == value)
                {
                    return;
                }
                _DispatcherInfo = value;
                OnPropertyChanged(() => DispatcherInfo);
            }
        }

        /// <summary>
        /// The add-panel draft. The constructor subscribes to this instance, and the handlers
        /// change and reset it in place.
        /// </summary>
        public QuestionViewModel NewQuestion
        {
            get => newQuestion;
            set
            {
                if (Equals(newQuestion, value))
                {
                    return;
                }
                newQuestion = value;
                OnPropertyChanged(() => NewQuestion);
            }
        }

        /// <summary>
        /// Answer text boxes of the add panel. Both are emptied after a successful save and by the
        /// clear command.
        /// </summary>
        public string NewOptionalAnswerTxtInput
        {
            get => newOptionalAnswerTxtInput;
            set
            {
                if (newOptionalAnswerTxtInput == value)
                {
                    return;
                }
                newOptionalAnswerTxtInput = value;
                OnPropertyChanged(() => NewOptionalAnswerTxtInput);
            }
        }

        public string NewExpectedAnswerTxtInput
        {
            get => newExpectedAnswerTxtInput;
            set
            {
                if (newExpectedAnswerTxtInput == value)
                {
                    return;
                }
                newExpectedAnswerTxtInput = value;
                OnPropertyChanged(() => NewExpectedAnswerTxtInput);
            }
        }

        /// <summary>
        /// Edit-panel counterparts. The clear command refills them from the baseline for TextInput
        /// questions, and the close handler empties them.
        /// </summary>
        public string UpdateOptionalAnswerTxtInput
        {
            get => updateOptionalAnswerTxtInput;
            set
            {
                if (updateOptionalAnswerTxtInput == value)
                {
                    return;
                }
                updateOptionalAnswerTxtInput = value;
                OnPropertyChanged(() => UpdateOptionalAnswerTxtInput);
            }
        }

        public string UpdateExpectedAnswerTxtInput
        {
            get => updateExpectedAnswerTxtInput;
            set
            {
                if (updateExpectedAnswerTxtInput == value)
                {
                    return;
                }
                updateExpectedAnswerTxtInput = value;
                OnPropertyChanged(() => UpdateExpectedAnswerTxtInput);
            }
        }

        /// <summary>
        /// The edit draft, a copy of SelectedQuestion. Replacing it requires
        /// SubscribeOnQuestionChanged afterwards; otherwise changes to its text, required flag and
        /// type would not re-query Reset and Update.
        /// </summary>
        public QuestionViewModel UpdatedQuestion
        {
            get => updatedQuestion;
            set
            {
                if (Equals(updatedQuestion, value))
                {
                    return;
                }
                updatedQuestion = value;
                OnPropertyChanged(() => UpdatedQuestion);
            }
        }

        /// <summary>
        /// Data provider that both initial loads read from; it is set once in the constructor.
        /// </summary>
        public WfmDataProviderService WfmData
        {
            get => _WfmData;
            set
            {
                if (_WfmData == value)
                {
                    return;
                }
                _WfmData = value;
                OnPropertyChanged(() => WfmData);
            }
        }

        /// <summary>
        /// The question the edit panel was opened for. Reset rebuilds the draft from it, and delete
        /// compares its Id to decide whether to close the panel. It is not cleared when the panel
        /// closes.
        /// </summary>
        public QuestionViewModel SelectedQuestion
        {
            get => selectedQuestion;
            set
            {
                if (Equals(selectedQuestion, value))
                {
                    return;
                }
                selectedQuestion = value;
                OnPropertyChanged(() => SelectedQuestion);
            }
        }

        /// <summary>
        /// Loaded list used by the duplicate-text rule for saving and by the export of all
        /// questions. Nothing in this class adds to it or removes from it after the load.
        /// </summary>
        public ObservableCollection<QuestionViewModel> Questions
        {
            get => questions;
            set
            {
                if (Questions == value)
                {
                    return;
                }
                questions = value;
                OnPropertyChanged(() => Questions);
            }
        }

        public TrulyObservableCollection<TagViewModel> SelectableTagSuggestions
        {
            get => selectableTagSuggestions;
            set
            {
                if (SelectableTagSuggestions == value)
                {
                    return;
                }
                selectableTagSuggestions = value;
                OnPropertyChanged(() => SelectableTagSuggestions);
            }
        }

        /// <summary>
        /// Question text as it stood when the edit panel opened; it is cleared on close.
        /// </summary>
        public string UpdateQuestionName
        {
            get => updateQuestionName;
            set
            {
                if (updateQuestionName == value)
                {
                    return;
                }
                updateQuestionName = value;
                OnPropertyChanged(() => UpdateQuestionName);
            }
        }

        public ICommand SetOptionalAnswerCommand
        {
            get => setOptionalAnswerCommand;
            set
            {
                if (setOptionalAnswerCommand == value)
                {
                    return;
                }
                setOptionalAnswerCommand = value;
                OnPropertyChanged(() => SetOptionalAnswerCommand);
            }
        }

        public DelegateCommand<object> SetExpectedAnswerCommand
        {
            get => setExpectedAnswerCommand;
            set
            {
                if (SetExpectedAnswerCommand == value)
                {
                    return;
                }
                setExpectedAnswerCommand = value;
                OnPropertyChanged(() => SetExpectedAnswerCommand);
            }
        }

        public DelegateCommand<object> UpdateOptionalAnswerCommand
        {
            get => updateOptionalAnswerCommand;
            set
            {
                if (UpdateOptionalAnswerCommand == value)
                {
                    return;
                }
                updateOptionalAnswerCommand = value;
                OnPropertyChanged(() => UpdateOptionalAnswerCommand);
            }
        }

        public DelegateCommand<object> UpdateExpectedAnswerCommand
        {
            get => updateExpectedAnswerCommand;
            set
            {
                if (UpdateExpectedAnswerCommand == value)
                {
                    return;
                }
                updateExpectedAnswerCommand = value;
                OnPropertyChanged(() => UpdateExpectedAnswerCommand);
            }
        }

        public DelegateCommand ClearNewOptionalAndExpectedCommand
        {
            get => clearNewOptionalAndExpectedCommand;
            set
            {
                if (clearNewOptionalAndExpectedCommand == value)
                {
                    return;
                }
                clearNewOptionalAndExpectedCommand = value;
                OnPropertyChanged(() => ClearNewOptionalAndExpectedCommand);
            }
        }

        public DelegateCommand ClearUpdateOptionalAndExpectedCommand
        {
            get => clearUpdateOptionalAndExpectedCommand;
            set
            {
                if (clearUpdateOptionalAndExpectedCommand == value)
                {
                    return;
                }
                clearUpdateOptionalAndExpectedCommand = value;
                OnPropertyChanged(() => ClearUpdateOptionalAndExpectedCommand);
            }
        }

        public ICommand ShowOrHideAddQuestionCommand
        {
            get => showOrHideAddQuestionCommand;
            set
            {
                if (showOrHideAddQuestionCommand == value)
                {
                    return;
                }
                showOrHideAddQuestionCommand = value;
                OnPropertyChanged(() => ShowOrHideAddQuestionCommand);
            }
        }

        public DelegateCommand SaveNewQuestionCommand
        {
            get => saveNewQuestionCommand;
            set
            {
                if (saveNewQuestionCommand == value)
                {
                    return;
                }
                saveNewQuestionCommand = value;
                OnPropertyChanged(() => SaveNewQuestionCommand);
            }
        }

        /// <summary>
        /// Get-only, assigned once in the constructor. Its handler asks before discarding a dirty
        /// add draft.
        /// </summary>
        public DelegateCommand CloseNewQuestionCommand { get; }

        public DelegateCommand ResetUpdatedQuestionCommand
        {
            get => resetUpdatedQuestionCommand;
            set
            {
                if (resetUpdatedQuestionCommand == value)
                {
                    return;
                }
                resetUpdatedQuestionCommand = value;
                OnPropertyChanged(() => ResetUpdatedQuestionCommand);
            }
        }

        public ICommand ShowUpdateQuestionCommand
        {
            get => showUpdateQuestionCommand;
            set
            {
                if (showUpdateQuestionCommand == value)
                {
                    return;
                }
                showUpdateQuestionCommand = value;
                OnPropertyChanged(() => ShowUpdateQuestionCommand);
            }
        }

        /// <summary>
        /// Closes the edit panel without any prompt. Delete, a successful update, the add-panel
        /// toggle and the confirmed discard prompt all call it through Execute.
        /// </summary>
        public DelegateCommand CloseUpdateQuestionCommand
        {
            get => closeUpdateQuestionCommand;
            set
            {
                if (closeUpdateQuestionCommand == value)
                {
                    return;
                }
                closeUpdateQuestionCommand = value;
                OnPropertyChanged(() => CloseUpdateQuestionCommand);
            }
        }

        /// <summary>
        /// Unlike CloseUpdateQuestionCommand, this path asks before discarding a dirty edit draft.
        /// </summary>
        public DelegateCommand CloseMessageUpdateQuestionCommand
        {
            get => closeMessageUpdateQuestionCommand;
            set
            {
                if (closeMessageUpdateQuestionCommand == value)
                {
                    return;
                }
                closeMessageUpdateQuestionCommand = value;
                OnPropertyChanged(() => CloseMessageUpdateQuestionCommand);
            }
        }

        public DelegateCommand UpdateQuestionCommand
        {
            get => updateQuestionCommand;
            set
            {
                if (updateQuestionCommand == value)
                {
                    return;
                }
                updateQuestionCommand = value;
                OnPropertyChanged(() => UpdateQuestionCommand);
            }
        }

        public ICommand DeleteQuestionCommand
        {
            get => deleteQuestionCommand;
            set
            {
                if (deleteQuestionCommand == value)
                {
                    return;
                }
                deleteQuestionCommand = value;
                OnPropertyChanged(() => DeleteQuestionCommand);
            }
        }

        public DelegateCommand ExportQuestionCommand
        {
            get => exportQuestionCommand;
            set
            {
                if (exportQuestionCommand == value)
                {
                    return;
                }
                exportQuestionCommand = value;
                OnPropertyChanged(() => ExportQuestionCommand);
            }
        }

        public DelegateCommand ExportQuestionsCommand
        {
            get => exportQuestionsCommand;
            set
            {
                if (exportQuestionsCommand == value)
                {
                    return;
                }
                exportQuestionsCommand = value;
                OnPropertyChanged(() => ExportQuestionsCommand);
            }
        }

        public DelegateCommand ImportQuestionsCommand
        {
            get => importQuestionsCommand;
            set
            {
                if (importQuestionsCommand == value)
                {
                    return;
                }
                importQuestionsCommand = value;
                OnPropertyChanged(() => ImportQuestionsCommand);
            }
        }

        public DelegateCommand<object> CloneQuestionCommand
        {
            get => cloneQuestionCommand;
            set
            {
                if (CloneQuestionCommand == value)
                {
                    return;
                }
                cloneQuestionCommand = value;
                OnPropertyChanged(() => CloneQuestionCommand);
            }
        }

        public DelegateCommand<object> AddNewTagCommand
        {
            get => addNewTagCommand;
            set
            {
                if (AddNewTagCommand == value)
                {
                    return;
                }
                addNewTagCommand = value;
                OnPropertyChanged(() => AddNewTagCommand);
            }
        }

        /// <summary>
        /// Get-only. It removes a tag from the current draft by clearing its IsSelected flag.
        /// </summary>
        public DelegateCommand<object> DeleteTagBubbleCommand { get; }

        public string ClonedName
        {
            get => clonedName;
            set
            {
                if (clonedName == value) return;
                clonedName = value;
                OnPropertyChanged(() => ClonedName);
            }
        }

        /// <summary>
        /// string.Equals compares ordinally, so a change of letter case counts as a change and
        /// raises PropertyChanged.
        /// </summary>
        public string TagSearchText
        {
            get => tagSearchText;
            set
            {
                if (string.Equals(tagSearchText, value)) return;
                tagSearchText = value;
                OnPropertyChanged(() => TagSearchText);
            }
        }
        #endregion PublicProperties

        /// <summary>
        /// Filter predicate that takes an item and the search text. Text starting with '#' searches
        /// tags; other text matches a case-insensitive substring of the question text.
        /// Whitespace-only text matches every question: for example, "  " fails IndexOf on "Shift
        /// ok?" but passes the IsNullOrWhiteSpace test.
        /// </summary>
        public System.Func<object, string, bool> FilterProperty =>
            (item, text) =>
            {
                if (text.StartsWith("#"))
                {
                    return FilterByTag(item, text);
                }

                if (item is QuestionViewModel question)
                {
                    return question.Question.IndexOf(text, System.StringComparison.OrdinalIgnoreCase) >= 0 || string.IsNullOrWhiteSpace(text);
                }

                // Items that are not QuestionViewModel match only when the text is blank.
                return string.IsNullOrWhiteSpace(text);
            }
        ;

        /// <summary>
        /// Drops the leading '#' and matches when any tag contains the rest, ignoring case; for
        /// example, "#nig" matches a question tagged "Night". A bare "#", a '#' followed only by
        /// whitespace and any non-question item all match, so starting a tag search does not empty
        /// the list.
        /// </summary>
        private bool FilterByTag(object item, string text)
        {
            if (item is QuestionViewModel question
                && text.Length > 1)
            {
                var searchText = text.Substring(1, text.Length - 1);
                if (string.IsNullOrWhiteSpace(searchText))
                {
                    return true;
                }
                return question.Tags.Any(tag =>
                    tag.IndexOf(searchText, System.StringComparison.OrdinalIgnoreCase) >= 0);
            }

            return true;
        }

        /// <summary>
        /// Applies an option edit to the new-question draft. A CheckBox toggles one option, a
        /// TextBox adds typed text, and a plain string toggles that value. Removing an option on
        /// these paths also removes it from ExpectedAns, so an expected answer does not outlive its
        /// option.
        /// </summary>
        private void OnSetOptionalAnswerCommandExe(object obj)
        {
            if (obj is CheckBox checkBox)
            {
                // Checkbox content is trimmed, so options added on this path are stored without
                // surrounding spaces.
                var content = checkBox.Content.ToString().Trim();
                if (!string.IsNullOrWhiteSpace(content))
                {
                    if (checkBox.IsChecked == true)
                    {
                        if (!NewQuestion.Options.Contains(content))
                        {
                            NewQuestion.Options.Add(content);
                        }
                    }
                    else
                    {
                        NewQuestion.Options.Remove(content);
                        NewQuestion.ExpectedAns.Remove(content);
                    }

                    // Options changed, and CanExecuteSetExpAns tests membership in Options.
                    SetExpectedAnswerCommand.RaiseCanExecuteChanged();
                }
            }
            else if (obj is TextBox textBox)
            {
                var inputText = textBox.Text.Trim();
                // A box whose Name ends in "TextInput" holds the single option of a text-input
                // question. The list is emptied and the text is stored as typed, not trimmed. A
                // blank box leaves no option at all and is reset to empty.
                if (textBox.Name.EndsWith("TextInput"))
                {
                    NewQuestion.Options.Clear();
                    if (!string.IsNullOrWhiteSpace(textBox.Text))
                    {
                        NewQuestion.Options.Add(textBox.Text);
                    }
                    else
                    {
                        textBox.Text = string.Empty;
                    }
                }
                else
                {
                    // A box holding only whitespace adds nothing and is just cleared.
                    if (!string.IsNullOrWhiteSpace(inputText) && !NewQuestion.Options.Contains(inputText))
                    {
                        NewQuestion.Options.Add(inputText);
                    }
                    textBox.Text = string.Empty;
                }
            }
            else if (obj is string checkBoxContent && !string.IsNullOrEmpty(checkBoxContent))
            {
                // Toggle by value: with Options {"A", "B"} and ExpectedAns {"B"}, passing " B "
                // trims to "B", finds it and leaves Options {"A"} and ExpectedAns empty, while
                // passing "C" appends it.
                var trimmedCheckBoxContent = checkBoxContent.Trim();

                if (NewQuestion.Options.Contains(trimmedCheckBoxContent))
                {
                    NewQuestion.Options.Remove(trimmedCheckBoxContent);
                    NewQuestion.ExpectedAns.Remove(trimmedCheckBoxContent);
                }
                else
                {
                    NewQuestion.Options.Add(trimmedCheckBoxContent);
                }
            }
            // Runs for every parameter, including ones no branch handled, because the option count
            // is one of the save rules.
            SaveNewQuestionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Marks expected answers on the new-question draft. A checkbox adds or removes its
        /// content, untrimmed and without a duplicate check. A checked radio button replaces all
        /// answers with its own, and a TextInput box replaces them with its typed text. Unchecked
        /// radio buttons and other text boxes change nothing.
        /// </summary>
        private void OnSetExpectedAnswerCommandExe(object obj)
        {
            if (obj is CheckBox checkBox)
            {
                var content = checkBox.Content.ToString();
                if (!string.IsNullOrWhiteSpace(content))
                {
                    if (checkBox.IsChecked == true)
                    {
                        NewQuestion.ExpectedAns.Add(content);
                    }
                    else
                    {
                        NewQuestion.ExpectedAns.Remove(content);
                    }
                }
            }
            else if (obj is RadioButton radioButton)
            {
                if (!string.IsNullOrWhiteSpace(radioButton.Content.ToString()) && radioButton.IsChecked == true)
                {
                    NewQuestion.ExpectedAns.Clear();
                    NewQuestion.ExpectedAns.Add(radioButton.Content.ToString());
                }
            }
            else if (obj is TextBox textBox && textBox.Name.EndsWith("TextInput"))
            {
                // Answers are cleared first, so a blank TextInput box leaves the draft with no
                // expected answer and saving disabled.
                NewQuestion.ExpectedAns.Clear();
                if (!string.IsNullOrWhiteSpace(textBox.Text))
                {
                    NewQuestion.ExpectedAns.Add(textBox.Text);
                }
                else
                {
                    textBox.Text = string.Empty;
                }
            }
            SaveNewQuestionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Allows marking a CheckBox or RadioButton choice only when its content is non-blank and
        /// already an option. A TextBox is allowed only when its Name ends in "TextInput". Any
        /// other parameter, including null, leaves the content empty and yields false. Example:
        /// with Options {"Yes", "No"}, a radio button "Yes" is enabled and one reading "Maybe" is
        /// not.
        /// </summary>
        private bool CanExecuteSetExpAns(object obj)
        {
            var checkBoxContent = string.Empty;
            switch (obj)
            {
                case CheckBox checkBox:
                    checkBoxContent = checkBox.Content.ToString();
                    break;
                case RadioButton radioButton:
                    checkBoxContent = radioButton.Content.ToString();
                    break;
                case TextBox textBox:
                    return textBox.Name.EndsWith("TextInput");
            }

            return !string.IsNullOrWhiteSpace(checkBoxContent) && NewQuestion.Options.Contains(checkBoxContent);
        }

        /// <summary>
        /// Shows a confirmation with the question text, continues only on Yes, then deletes through
        /// the proxy. Questions itself is not changed here.
        /// </summary>
        private async void OnDeleteQuestionCommandExe(QuestionViewModel toDelete)
        {
            var question = toDelete.Question;
            if (MessageBoxResult.Yes !=
                await UserInteractionHelper.ShowMessageAsync($"{LocalizeMarkupExtension.Localize<string>("DeleteQuestionConfirmation_Txt")}:\n{question}", LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"), UserMessageOption.YesNo))
            {
                return;
            }
            await _wfmProxy.DeleteQuestion(toDelete);
            // Compares by Id because the edit panel holds a copy, not the instance passed in. With
            // no SelectedQuestion nothing closes, and the close happens without a discard prompt.
            if (toDelete.Id == SelectedQuestion?.Id)
            {
                CloseUpdateQuestionCommand.Execute();
            }
        }
        /// <summary>
        /// Rebuilds the draft from SelectedQuestion and restores tag selection from the baseline's
        /// Tags, then re-queries both edit commands. The new draft instance leaves the old
        /// subscriptions on the discarded one, so SubscribeOnQuestionChanged runs last.
        /// </summary>
        private void OnResetUpdatedQuestionCommandExe()
        {
            UpdatedQuestion = new QuestionViewModel(SelectedQuestion);
            SelectableTagSuggestions.ForEach(tag =>
                tag.IsSelected = _cleanedUpdatedQuestion.Tags.Contains(tag.Name));
            ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
            UpdateQuestionCommand.RaiseCanExecuteChanged();
            SubscribeOnQuestionChanged();
        }

        /// <summary>
        /// Enabled when the selected tags differ from the baseline's or when the draft does not
        /// Equal the baseline. The tags are compared by count plus a baseline-subset test: a
        /// baseline of {"a", "b"} against a selection of {"a", "c"} has equal counts, but "b" is
        /// missing, so the result is true.
        /// </summary>
        private bool OnResetUpdatedQuestionCommandCanExe()
        {
            if (_cleanedUpdatedQuestion?.Tags != null)
            {
                List<string> tags = SelectableTagSuggestions.Where(t => t.IsSelected)
                    .Select(t => t.Name)
                    .ToList();
                if (tags.Count != _cleanedUpdatedQuestion.Tags.Count)
                {
                    return true;
                }

                if (_cleanedUpdatedQuestion.Tags.Any(tag => !tags.Contains(tag)))
                {
                    return true;
                }
            }
            // With no baseline, the conditional call yields null, ! keeps it null and ?? turns it
            // into false, so the command stays disabled before the panel first opens.
            return !_cleanedUpdatedQuestion?.Equals(UpdatedQuestion) ?? false;
        }

        /// <summary>
        /// Copies the selected tag names into the draft and sends it. On a non-null result it hides
        /// the panel, resets the draft in place and empties the answer boxes. A null result or an
        /// exception leaves the panel open and the draft otherwise unchanged, and exceptions are
        /// only logged. Tag selections are cleared by the next panel toggle or edit opening, not
        /// here.
        /// </summary>
        private async void OnSaveNewQuestionCommandExe()
        {
            try
            {
                var tags = SelectableTagSuggestions.Where(t => t.IsSelected)
                                                   .ToList();
                NewQuestion.Tags = tags.Select(t => t.Name)
                                       .ToList();
                var result = await _wfmProxy.AddQuestion(NewQuestion);
                if (result != null)
                {
                    IsAddQuestionShown = false;
                    NewQuestion.Reset();
                    NewOptionalAnswerTxtInput = string.Empty;
                    NewExpectedAnswerTxtInput = string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.Error(ex, nameof(OnSaveNewQuestionCommandExe));
            }
        }

        /// <summary>
        /// Save rules, checked in order: non-blank question text, at least one option, at least one
        /// expected answer, at least two expected answers for MultipleChoice, and no loaded
        /// question with the same text ignoring case. Example: "Shift ok?" is refused while "SHIFT
        /// OK?" is in Questions.
        /// </summary>
        private bool OnSaveNewQuestionCommandCanExe()
        {
            if (string.IsNullOrWhiteSpace(NewQuestion.Question))
            {
                return false;
            }

            if (NewQuestion.Options.Count == 0)
            {
                return false;
            }

            if (NewQuestion.ExpectedAns.Count == 0)
            {
                return false;
            }

            if (NewQuestion.QuestionsType == QuestionEnum.MultipleChoice
                && NewQuestion.ExpectedAns.Count < 2)
            {
                return false;
            }
            return !Questions.Any(question => question.Question.ToLower().Equals(NewQuestion.Question.ToLower()));
        }

        /// <summary>
        /// Sends the edit draft and closes the panel once the update completes. A failure reaches
        /// this catch and is shown, and the panel stays open.
        /// </summary>
        private async void OnUpdateQuestionCommandExe()
        {
            try
            {
                // For YesNo questions, any option or answer other than the localized Yes and No is
                // dropped from both lists. ToList materializes the Concat first, so the removals
                // do not run while Concat is still enumerating the same lists. Example: Options
                // {Yes, No, Maybe} with ExpectedAns {Maybe} become {Yes, No} and empty. The
                // pruning changes the draft before the call, so the draft stays pruned if the
                // update fails.
                if (UpdatedQuestion.QuestionsType == QuestionEnum.YesNo)
                {
                    UpdatedQuestion.Options.Concat(UpdatedQuestion.ExpectedAns)
                        .Where(a => a != Constants.LocalizedYes && a != Constants.LocalizedNo)
                        .ToList()
                        .ForEach(a =>
                        {
                            UpdatedQuestion.Options.Remove(a);
                            UpdatedQuestion.ExpectedAns.Remove(a);
                        });
                }
                // Selected tag names become the draft's Tags just before sending. After success,
                // the selections are cleared before the panel closes.
                var tags = SelectableTagSuggestions.Where(t => t.IsSelected)
                    .ToList();
                UpdatedQuestion.Tags = tags.Select(t => t.Name)
                    .ToList();
                await _wfmProxy.UpdateQuestion(UpdatedQuestion);
                tags.ForEach(t => t.IsSelected = false);
                CloseUpdateQuestionCommand.Execute();
            }
            catch (System.Exception ex)
            {
                // A ProxyResponseException supplies its localized message, and any other exception
                // shows its raw Message. The message call is not awaited.
                UserInteractionHelper.ShowInfoMessageAsync((ex as ProxyResponseException)?.LocalizedErrorMessage ?? ex.Message, "Error", UserMessageOption.Ok);
            }
        }

        /// <summary>
        /// Tag differences are checked first, by count and baseline subset, and return true at
        /// once. Otherwise the draft must differ from the baseline by Equals, and a differing draft
        /// also needs at least one option and one expected answer. Example: a draft that differs
        /// but has an empty ExpectedAns yields false.
        /// </summary>
        private bool OnUpdateQuestionCommandCanExe()
        {
            if (_cleanedUpdatedQuestion?.Tags != null)
            {
                List<string> tags = SelectableTagSuggestions.Where(t => t.IsSelected)
                    .Select(t => t.Name)
                    .ToList();
                if (tags.Count != _cleanedUpdatedQuestion.Tags.Count)
                {
                    return true;
                }

                if (_cleanedUpdatedQuestion.Tags.Any(tag => !tags.Contains(tag)))
                {
                    return true;
                }
            }

            var canExecute = !_cleanedUpdatedQuestion?.Equals(UpdatedQuestion) ?? false;
            if (canExecute)
            {
                if (UpdatedQuestion.Options.Count < 1 || UpdatedQuestion.ExpectedAns.Count < 1)
                {
                    return false;
                }
            }

            return canExecute;
        }

        /// <summary>
        /// Edit-panel twin of CanExecuteSetExpAns that tests membership in UpdatedQuestion.Options
        /// instead.
        /// </summary>
        private bool CanExecuteUpdateExpAns(object obj)
        {
            var checkBoxContent = string.Empty;
            switch (obj)
            {
                case CheckBox checkBox:
                    checkBoxContent = checkBox.Content.ToString();
                    break;
                case RadioButton radioButton:
                    checkBoxContent = radioButton.Content.ToString();
                    break;
                case TextBox textBox:
                    return textBox.Name.EndsWith("TextInput");
            }

            return !string.IsNullOrWhiteSpace(checkBoxContent) && UpdatedQuestion.Options.Contains(checkBoxContent);
        }

        /// <summary>
        /// Marks expected answers on the edit draft. Checkbox and radio handling match the add
        /// panel. A non-blank TextInput box replaces all answers, while a blank one only resets the
        /// box and keeps the answers. Any other non-blank box appends its text once and is then
        /// emptied.
        /// </summary>
        private void OnUpdateExpectedAnswerCommandExe(object obj)
        {
            if (obj is CheckBox checkBox)
            {
                var content = checkBox.Content.ToString();
                if (!string.IsNullOrWhiteSpace(content))
                {
                    if (checkBox.IsChecked == true)
                    {
                        UpdatedQuestion.ExpectedAns.Add(content);
                    }
                    else
                    {
                        UpdatedQuestion.ExpectedAns.Remove(content);
                    }
                }
            }
            else if (obj is RadioButton radioButton && !string.IsNullOrWhiteSpace(radioButton.Content.ToString()))
            {
                if (radioButton.IsChecked == true)
                {
                    UpdatedQuestion.ExpectedAns.Clear();
                    UpdatedQuestion.ExpectedAns.Add(radioButton.Content.ToString());
                }
            }
            else if (obj is TextBox textBox)
            {
                if (textBox.Name.EndsWith("TextInput"))
                {
                    if (!string.IsNullOrWhiteSpace(textBox.Text))
                    {
                        UpdatedQuestion.ExpectedAns.Clear();
                        UpdatedQuestion.ExpectedAns.Add(textBox.Text);
                    }
                    else
                    {
                        textBox.Text = string.Empty;
                        UpdateExpectedAnswerCommand.RaiseCanExecuteChanged();
                    }
                }
                else if (!string.IsNullOrWhiteSpace(textBox.Text))
                {
                    if (!UpdatedQuestion.ExpectedAns.Contains(textBox.Text))
                    {
                        UpdatedQuestion.ExpectedAns.Add(textBox.Text);
                    }
                    textBox.Text = string.Empty;
                }
            }
            ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
            UpdateQuestionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Option edits for the edit draft. Unlike the add panel, checkbox content and strings are
        /// used untrimmed. Removing a checkbox option also drops it from ExpectedAns, a non-blank
        /// TextInput box replaces all options, and another non-blank box appends its text once.
        /// Each path ends by re-querying Reset and Update.
        /// </summary>
        private void OnUpdateOptionalAnswerCommandExe(object obj)
        {
            if (obj is CheckBox checkBox)
            {
                var content = checkBox.Content.ToString();
                if (!string.IsNullOrWhiteSpace(content))
                {
                    if (checkBox.IsChecked == true)
                    {
                        if (!UpdatedQuestion.Options.Contains(content))
                        {
                            UpdatedQuestion.Options.Add(content);
                        }
                    }
                    else
                    {
                        UpdatedQuestion.Options.Remove(content);
                        UpdatedQuestion.ExpectedAns.Remove(content);
                    }
                    // Option membership gates UpdateExpectedAnswerCommand, so it is re-queried
                    // after a checkbox changes the options.
                    UpdateExpectedAnswerCommand.RaiseCanExecuteChanged();
                }
            }
            else if (obj is TextBox textBox)
            {
                // A blank TextInput box keeps the current option, whereas the add panel empties
                // the list first.
                if (textBox.Name.EndsWith("TextInput"))
                {
                    if (!string.IsNullOrWhiteSpace(textBox.Text))
                    {
                        UpdatedQuestion.Options.Clear();
                        UpdatedQuestion.Options.Add(textBox.Text);
                    }
                    else
                    {
                        textBox.Text = string.Empty;
                        UpdateExpectedAnswerCommand.RaiseCanExecuteChanged();
                    }
                }
                else if (!string.IsNullOrWhiteSpace(textBox.Text))
                {
                    if (!UpdatedQuestion.Options.Contains(textBox.Text))
                    {
                        UpdatedQuestion.Options.Add(textBox.Text);
                    }
                    textBox.Text = string.Empty;
                }
            }
            else if (obj is string inputData && !string.IsNullOrEmpty(inputData))
            {
                // Toggle by exact value: an "A" found in Options is removed from both lists, and
                // an absent one is appended. " A" counts as a different value.
                if (UpdatedQuestion.Options.Contains(inputData))
                {
                    UpdatedQuestion.Options.Remove(inputData);
                    UpdatedQuestion.ExpectedAns.Remove(inputData);
                }
                else
                {
                    UpdatedQuestion.Options.Add(inputData);
                }
            }
            ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
            UpdateQuestionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Resets the add draft's options and answers for its current type. YesNo gets the two
        /// localized options, and its answers are pruned to Yes or No; when both remain, the first
        /// is removed so that a single answer survives. Example: ExpectedAns {Yes, Maybe, No}
        /// becomes {Yes, No} and then {No}. Any other type loses all answers.
        /// </summary>
        private void ClearNewOptionalAndExpectedCommandExe()
        {
            NewExpectedAnswerTxtInput = string.Empty;
            NewOptionalAnswerTxtInput = string.Empty;
            NewQuestion.Options.Clear();
            if (NewQuestion.QuestionsType.Equals(QuestionEnum.YesNo))
            {
                NewQuestion.Options.Add(Constants.LocalizedYes);
                NewQuestion.Options.Add(Constants.LocalizedNo);

                NewQuestion.ExpectedAns.Where(ans => ans != Constants.LocalizedYes && ans != Constants.LocalizedNo)
                    .ToList()
                    .ForEach(item => NewQuestion.ExpectedAns.Remove(item));

                if (NewQuestion.ExpectedAns.Count > 1)
                {
                    NewQuestion.ExpectedAns.Remove(NewQuestion.ExpectedAns.ElementAt(0));
                }
            }
            else
            {
                NewQuestion.ExpectedAns.Clear();
            }
            SetExpectedAnswerCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Restores the edit draft's lists. If the type matches the baseline's, the baseline
        /// options and answers are copied back. If the type changed to YesNo, the two localized
        /// options return with no answer. For any other changed type, both lists stay empty.
        /// </summary>
        private void ClearUpdatedOptionalAndExpectedCommandExe()
        {
            UpdateOptionalAnswerTxtInput = string.Empty;
            UpdateExpectedAnswerTxtInput = string.Empty;
            UpdatedQuestion.Options.Clear();
            UpdatedQuestion.ExpectedAns.Clear();

            if (_cleanedUpdatedQuestion != null
                && UpdatedQuestion.QuestionsType.Equals(_cleanedUpdatedQuestion.QuestionsType))
            {
                _cleanedUpdatedQuestion.Options.ForEach(UpdatedQuestion.Options.Add);
                _cleanedUpdatedQuestion.ExpectedAns.ForEach(UpdatedQuestion.ExpectedAns.Add);
                if (UpdatedQuestion.QuestionsType == QuestionEnum.TextInput)
                {
                    // A Text baseline with no option or no answer leaves that box empty.
                    UpdateOptionalAnswerTxtInput = UpdatedQuestion.Options.FirstOrDefault() ?? string.Empty;
                    UpdateExpectedAnswerTxtInput = UpdatedQuestion.ExpectedAns.FirstOrDefault() ?? string.Empty;
                }
            }
            else if (UpdatedQuestion.QuestionsType.Equals(QuestionEnum.YesNo))
            {
                UpdatedQuestion.Options.Add(Constants.LocalizedYes);
                UpdatedQuestion.Options.Add(Constants.LocalizedNo);
            }
            UpdateExpectedAnswerCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Exports only the edit draft, including edits not yet saved, wrapped in a one-item
        /// collection.
        /// </summary>
        private void OnExportQuestionCommandExe()
        {
            WfmExportHelper.ExportQuestionsToExcel(new ObservableCollection<QuestionViewModel> { UpdatedQuestion });
        }

        /// <summary>
        /// Exports the loaded list as it stands.
        /// </summary>
        private void OnExportQuestionsCommandExe()
        {
            WfmExportHelper.ExportQuestionsToExcel(Questions);
        }

        /// <summary>
        /// The helper handles the whole import; Questions is not reloaded here.
        /// </summary>
        private void OnImportQuestionsCommandExe()
        {
            WfmImportHelper.ImportQuestionsFromExcel();
        }

        /// <summary>
        /// Clones the question passed in under ClonedName, copying the creator, organization,
        /// required flag, options, expected answers and type. Tags and Id are not set. The add call
        /// is not awaited, and ClonedName is cleared even when the parameter is not a question.
        /// </summary>
        private void OnCloneQuestionCommandExe(object obj)
        {
            if (obj is QuestionViewModel selectedQuestion)
            {
                var _newQuestion = new QuestionViewModel
                {
                    Question = ClonedName,
                    CreatedBy = selectedQuestion.CreatedBy,
                    OrgId = selectedQuestion.OrgId,
                    IsRequired = selectedQuestion.IsRequired,
                    Options = selectedQuestion.Options,
                    ExpectedAns = selectedQuestion.ExpectedAns,
                    QuestionsType = selectedQuestion.QuestionsType
                };
                _wfmProxy.AddQuestion(_newQuestion);
            }
            ClonedName = string.Empty;
        }

        /// <summary>
        /// Disabled only while ClonedName equals the empty string it is reset to after each clone.
        /// </summary>
        private bool OnCloneQuestionCommandCanExe(object obj) => ClonedName != string.Empty;

        /// <summary>
        /// Creates a selected tag from the auto-complete box's search text and empties the box.
        /// Adding to the collection raises CollectionChanged, which re-queries the edit commands
        /// once the edit panel has subscribed to it.
        /// </summary>
        private void OnAddNewTagCommandExe(object obj)
        {
            if (!(obj is Telerik.Windows.Controls.RadAutoCompleteBox radAutoComplete))
            {
                return;
            }

            var newTag = radAutoComplete.SearchText;
            SelectableTagSuggestions.Add(new TagViewModel(newTag){IsSelected = true});
            LoggerHelper.Trace($"Added tag named: {newTag} to question", nameof(OnAddNewTagCommandExe));
            radAutoComplete.SearchText = string.Empty;
        }

        /// <summary>
        /// Enabled only for a RadAutoCompleteBox whose items are TagViewModel, with non-blank
        /// search text that no existing tag name equals exactly. The comparison is case-sensitive,
        /// so "Night" is allowed beside an existing "night".
        /// </summary>
        private bool OnAddNewTagCommandCanExe(object obj)
        {
            // Normalizes the bound text as a side effect: leading spaces are removed and
            // whitespace-only text becomes empty. Each change re-queries this method through
            // ObservesProperty, but the second pass finds the text already normalized, so the
            // setter returns early and the cycle ends. Example: "  ab" becomes "ab", and the next
            // call leaves it as is.
            TagSearchText = TagSearchText?.TrimStart();
            if (string.IsNullOrWhiteSpace(TagSearchText))
            {
                TagSearchText = string.Empty;
            }
            if (obj is Telerik.Windows.Controls.RadAutoCompleteBox radAutoComplete
                && radAutoComplete.ItemsSource is IEnumerable<TagViewModel> tags
                && !string.IsNullOrWhiteSpace(radAutoComplete.SearchText))
            {
                return tags.FirstOrDefault(t => t.Name.Equals(radAutoComplete.SearchText)) == null;
            }

            return false;
        }

        /// <summary>
        /// Unselects any ISelectable; the tag stays in the suggestions and can be selected again.
        /// Other parameters are ignored.
        /// </summary>
        private void UnselectTagExe(object tag)
        {
            if (tag is ISelectable selectableTag)
            {
                selectableTag.IsSelected = false;
                LoggerHelper.Trace($"Removed tag from question", nameof(UnselectTagExe));
            }
        }

        /// <summary>
        /// Opens the edit panel for a question. The add panel is hidden, but its draft is kept. The
        /// baseline and the draft are separate copies of the question, and both must be set before
        /// the CanExecute re-queries and the subscription, which read them.
        /// </summary>
        private void OnShowUpdateQuestionCommandExe(QuestionViewModel toUpdate)
        {
            // Clears every selection first so that tags from a previously open draft do not carry
            // over.
            SelectableTagSuggestions.ForEach(t => t.IsSelected = false);
            foreach (var selectedTag in toUpdate.Tags)
            {
                var tag = SelectableTagSuggestions.FirstOrDefault(t => t.Name.Equals(selectedTag));
                // A tag name missing from the suggestions is added as a selected tag and logged as
                // an error, so the question keeps it on update.
                if (tag == null)
                {
                    SelectableTagSuggestions.Add(new TagViewModel(selectedTag) { IsSelected = true });
                    LoggerHelper.Error($"Task has unexpected Tag name: {selectedTag}", nameof(OnShowUpdateQuestionCommandExe));
                }
                else
                {
                    tag.IsSelected = true;
                }
            }

            IsAddQuestionShown = false;
            UpdateQuestionName = toUpdate.Question;
            SelectedQuestion = toUpdate;
            _cleanedUpdatedQuestion = new QuestionViewModel(toUpdate);
            UpdatedQuestion = new QuestionViewModel(toUpdate);
            IsUpdateQuestionShown = true;
            ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
            UpdateQuestionCommand.RaiseCanExecuteChanged();
            SubscribeOnQuestionChanged();
        }

        /// <summary>
        /// Re-wires change tracking for the current draft. Cancelling the old source first ends the
        /// subscriptions on any previous draft. The new subscriptions re-query Reset and Update
        /// when the question text, required flag or type changes. List edits are not observed here,
        /// so the option and answer handlers raise those re-queries themselves.
        /// </summary>
        private void SubscribeOnQuestionChanged()
        {
            _cts?.Cancel();
            _cts = new CancellationTokenSource();
            UpdatedQuestion?.OnPropertyChanges(vm => vm.Question)
                .Subscribe(_ =>
                {
                    ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
                    UpdateQuestionCommand.RaiseCanExecuteChanged();
                }, _cts.Token);
            UpdatedQuestion
                .OnPropertyChanges(vm => vm.IsRequired)
                .Subscribe(_ =>
                {
                    ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
                    UpdateQuestionCommand.RaiseCanExecuteChanged();
                }, _cts.Token);
            UpdatedQuestion?.OnPropertyChanges(vm => vm.QuestionsType)
                .Subscribe(_ =>
                {
                    ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
                    UpdateQuestionCommand.RaiseCanExecuteChanged();
                }, _cts.Token);
            // Detaching before attaching keeps a single handler however many times this runs. The
            // handler stays attached after the panel closes.
            SelectableTagSuggestions.CollectionChanged -= SelectableTagSuggestionsCollectionChanged;
            SelectableTagSuggestions.CollectionChanged += SelectableTagSuggestionsCollectionChanged;
        }

        private void SelectableTagSuggestionsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ResetUpdatedQuestionCommand.RaiseCanExecuteChanged();
            UpdateQuestionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Hides the edit panel and clears the draft, UpdateQuestionName and the answer boxes
        /// without asking. Draft and baseline are reset in place, not replaced, so existing
        /// subscriptions keep watching them. Tag selections and SelectedQuestion are left as they
        /// are.
        /// </summary>
        private void OnCloseUpdateQuestionCommandExe()
        {
            IsUpdateQuestionShown = false;
            UpdatedQuestion.Reset();
            UpdateQuestionName = string.Empty;
            UpdateOptionalAnswerTxtInput = string.Empty;
            UpdateExpectedAnswerTxtInput = string.Empty;
            _cleanedUpdatedQuestion?.Reset();
        }

        /// <summary>
        /// When IsUpdateQuestionWindowDirty reports changes, only a Yes to the discard prompt
        /// continues to CloseUpdateQuestionCommand; a clean draft closes at once.
        /// </summary>
        private async void OnMessageCloseUpdateQuestionCommand()
        {
            if (IsUpdateQuestionWindowDirty())
            {
                if (MessageBoxResult.Yes !=
                    await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>("DiscardChanges_Lbl"),
                        LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"), UserMessageOption.YesNo))
                    return;
            }
            CloseUpdateQuestionCommand.Execute();
        }

        /// <summary>
        /// Closing the edit panel first discards its draft without a prompt. Every tag is then
        /// unselected so the add panel starts with none, and the add panel's visibility flips.
        /// </summary>
        private void OnShowOrHideAddQuestionCommandExe()
        {
            CloseUpdateQuestionCommand.Execute();
            SelectableTagSuggestions.ForEach(t => t.IsSelected = false);
            IsAddQuestionShown = !IsAddQuestionShown;
        }

        /// <summary>
        /// Asks before discarding a dirty add draft. On confirmation, or when the draft is clean,
        /// the panel is hidden and the draft is reset in place, while tag selections stay until the
        /// next toggle.
        /// </summary>
        private async void OnCloseNewQuestionCommandExe()
        {
            if (IsNewQuestionWindowDirty())
            {
                if (MessageBoxResult.Yes !=
                    await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>("DiscardChanges_Lbl"),
                        LocalizeMarkupExtension.Localize<string>("ConfirmationTitle"), UserMessageOption.YesNo))
                    return;
            }
            IsAddQuestionShown = false;
            NewQuestion.Reset();
        }

        private bool IsNewQuestionWindowDirty()
        {
            // The add draft counts as clean only when its text is exactly the empty string, it has
            // no expected answers, it has no options unless the type is YesNo, and IsRequired is
            // not true. A null or whitespace-only text counts as dirty. Example: a YesNo draft
            // with options {Yes, No}, no answer and empty text closes without a prompt.
            return !(NewQuestion.Question == string.Empty &&
                        NewQuestion.ExpectedAns.Count <= 0 &&
                        (NewQuestion.QuestionsType == QuestionEnum.YesNo ||
                        NewQuestion.Options.Count <= 0) &&
                        NewQuestion.IsRequired != true);
        }

        /// <summary>
        /// Compares the edit draft with the baseline. Options and answers are checked by count and
        /// as baseline-subset-of-draft, so adding a new option counts as dirty. Tag changes are not
        /// considered here.
        /// </summary>
        private bool IsUpdateQuestionWindowDirty()
        {
            // Order is ignored: baseline answers {"A", "B"} and draft answers {"B", "A"} have
            // equal counts, and every baseline answer is in the draft, so they count as the same.
            var areSameExpAnswers = _cleanedUpdatedQuestion.ExpectedAns.Count == UpdatedQuestion.ExpectedAns.Count &&
                                    _cleanedUpdatedQuestion.ExpectedAns.All(ans => UpdatedQuestion.ExpectedAns.Contains(ans));
            var areSameOptions = _cleanedUpdatedQuestion.Options.Count == UpdatedQuestion.Options.Count &&
                                 _cleanedUpdatedQuestion.Options.All(option => UpdatedQuestion.Options.Contains(option));
            return UpdatedQuestion.Question != _cleanedUpdatedQuestion.Question ||
                   !areSameOptions ||
                   !areSameExpAnswers ||
                   UpdatedQuestion.IsRequired != _cleanedUpdatedQuestion.IsRequired;
        }
    }
}
