/*
 * Code-behind for a WPF questions view: it wires focus, text, click, load and selection events to
 * direct control changes rather than bindings. Edit and reset clicks take the question from the
 * sender's Tag and copy its options and expected answers into controls held in the view's
 * Resources for the update form. The name boxes trim leading whitespace and show a duplicate-name
 * warning after checking every question from the data provider service. The expected-answer panels
 * tick their boxes from the view model's UpdatedQuestion on Loaded, and that Loaded is raised
 * again after each binding update. Autocomplete boxes fill their lists on focus or click, and a
 * picked item is marked selected rather than kept in SelectedItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.WFM;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Telerik.Windows.Controls;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Telerik.Windows.Data;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmQuestionsView
    {
        #region Constructors

        public WfmQuestionsView()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Inputs

        #region GetFocus


        #region Handlers

        /// <summary>
        /// Sets the shared typing-mode flag while an element wired to this handler holds keyboard
        /// focus; the matching lost-focus handler below clears it again.
        /// </summary>
        private void PreviewGotKeyboardFocus_EnterTypingMode(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElements.IsInTypingMode = true;
        }

        private void LostKeyboardFocus_ExitTypingMode(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElements.IsInTypingMode = false;
        }

        #endregion

        #endregion

        #region Binds

        #region Actions

        private void EditQuestion_OnClick(object sender, RoutedEventArgs e)
        {
            // Button derives from ContentControl, so the second branch covers other content
            // controls that carry the question in Tag; the cast expects an IQuestionType or null
            // there.
            var question = (IQuestionType)((sender as Button)?.Tag ?? (sender as ContentControl)?.Tag);
            if (question == null) return;


            // Only multiple-choice and text-input questions are pre-filled here; other types leave
            // the update controls as they are.
            switch (question.QuestionsType)
            {
                case QuestionEnum.MultipleChoice:
                    var multiResources = Resources["UpdateOption_CheckBoxesPanel"] as StackPanel;
                    if (multiResources != null)
                    {
                        foreach (var checkBox in multiResources.ChildrenOfType<CheckBox>())
                        {
                            // Each box is ticked only if its content is among the question's
                            // options, which also clears ticks left from an earlier edit; for
                            // options {"A","C"} and boxes A, B, C, only A and C end up ticked.
                            checkBox.IsChecked = question.Options.Contains(checkBox.Content);
                        }
                    }
                    var multiExpectedResources = Resources["UpdateExpected_CheckBoxesPanel"] as StackPanel;
                    if (multiExpectedResources != null)
                    {
                        foreach (var checkBox in multiExpectedResources.ChildrenOfType<CheckBox>())
                        {
                            checkBox.IsChecked = question.ExpectedAns.Contains(checkBox.Content);
                        }
                    }
                    break;
                case QuestionEnum.TextInput:
                    var optionalOptionResources = Resources["Updated_Optional_TextInput"] as TextBox;
                    if (optionalOptionResources != null)
                    {
                        // A text-input question holds at most one option here; an empty list gives
                        // an empty box.
                        optionalOptionResources.Text = question.Options.FirstOrDefault() ?? "";
                    }
                    var optionalExpectedResources = Resources["Updated_Expected_TextInput"] as TextBox;
                    if (optionalExpectedResources != null)
                    {
                        optionalExpectedResources.Text = question.ExpectedAns.FirstOrDefault() ?? "";
                    }
                    break;
            }
        }

        private void ResetQuestion_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike the edit handler, only a Button sender is accepted.
            var question = (sender as Button)?.Tag as IQuestionType;
            if (question == null) return;


            switch (question.QuestionsType)
            {
                case QuestionEnum.TextInput:
                    var optionalOptionResources = Resources["Updated_Optional_TextInput"] as TextBox;
                    if (optionalOptionResources != null)
                    {
                        // Like the edit handler, a question with no option or no expected answer
                        // leaves the box empty.
                        optionalOptionResources.Text = question.Options.FirstOrDefault() ?? "";
                    }
                    var optionalExpectedResources = Resources["Updated_Expected_TextInput"] as TextBox;
                    if (optionalExpectedResources != null)
                    {
                        optionalExpectedResources.Text = question.ExpectedAns.FirstOrDefault() ?? "";
                    }
                    break;
                case QuestionEnum.SingleChoice:
                    var singleExpectedResources = Resources["Updated_ExpectedAnswer_Single_Panel"] as ScrollViewer;
                    if (singleExpectedResources != null)
                    {
                        foreach (var radioButton in singleExpectedResources.ChildrenOfType<RadioButton>())
                        {
                            // Ticks the radio button whose content matches the expected answer and
                            // clears the rest.
                            radioButton.IsChecked = question.ExpectedAns.Contains(radioButton.Content);
                        }
                    }
                    break;
            }
        }

        private void NameTxtBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue is true when the box becomes visible, so the name box gets focus each time
            // its form is shown.
            if ((bool)e.NewValue)
            {
                var txtBox = sender as TextBox;
                txtBox?.Focus();
            }
        }

        private void QuestionNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txtBox = sender as TextBox;
            if (txtBox == null) return;

            // An empty trim array makes TrimStart remove leading whitespace, so a name can never
            // begin with a space.
            txtBox.Text = txtBox.Text.TrimStart(new char[] { });
            // The warning text block lives inside the add control's template, so it is found by
            // name rather than referenced as a field.
            var textBlock = (TextBlock)ControlAdd.Template.FindName("QuestionNameIsValid", ControlAdd);

            // A blank or whitespace-only name hides the warning and skips the lookup.
            if (txtBox.Text.TrimEnd(new char[] { }) == string.Empty)
            {
                textBlock.Visibility = Visibility.Collapsed;
                return;
            }
            // The check ignores trailing whitespace and case; typing "Shift Start " when "shift
            // start" is stored shows the warning.
            var isExists = ServiceLocator.Current.GetInstance<WfmDataProviderService>()
                .GetAllWfmQuestion().Result.Any(q => q.Question.ToLower().Equals(txtBox.Text.TrimEnd(new char[] { }).ToLower()));
            textBlock.Visibility = isExists ? Visibility.Visible : Visibility.Collapsed;
        }

        private void UpdateQuestionName_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txtBox = sender as TextBox;
            if (txtBox == null) return;

            txtBox.Text = txtBox.Text.TrimStart(new char[] { });

            var textBlock = (TextBlock)ControlUpdate.Template.FindName("UpdateQuestionNameIsValid", ControlUpdate);
            // The trailing-trimmed text is used both for the blank test and for the comparisons
            // below.
            string inputText = txtBox.Text.TrimEnd(new char[] { });
            if (inputText == string.Empty)
            {
                textBlock.Visibility = Visibility.Collapsed;
                return;
            }
            // Tag holds the name the question had when editing began, so keeping that name, in any
            // case, does not flag the question as a duplicate of itself.
            var originalName = txtBox.Tag as string;
            if (originalName != null && inputText.ToLower().Equals(originalName.ToLower()))
            {
                textBlock.Visibility = Visibility.Collapsed;
                return;
            }
            var isExists = ServiceLocator.Current.GetInstance<WfmDataProviderService>()
                .GetAllWfmQuestion().Result.Any(q => q.Question.ToLower().Equals(inputText.ToLower()));
            textBlock.Visibility = isExists ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Updated_ExpectedAnswer_Single_Panel_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemsControl = sender as ItemsControl;
            if (itemsControl == null) return;

            // The panel's DataContext must be the view model; otherwise nothing is ticked.
            var viewModel = itemsControl.DataContext as WfmQuestionsViewModel;
            if (viewModel == null) return;
            foreach (var radioButton in itemsControl.ChildrenOfType<RadioButton>())
            {
                // Radio buttons are ticked from UpdatedQuestion rather than from a Tag, so this
                // works both on first load and when re-raised after a binding update.
                radioButton.IsChecked = viewModel.UpdatedQuestion.ExpectedAns.Contains(radioButton.Content);
            }
        }

        private void Updated_ExpectedAnswer_Multi_Panel_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemsControl = sender as ItemsControl;
            if (itemsControl == null) return;

            var viewModel = itemsControl.DataContext as WfmQuestionsViewModel;
            if (viewModel == null) return;
            foreach (var checkBox in itemsControl.ChildrenOfType<CheckBox>())
            {
                // Same rule as the single-choice panel, applied to check boxes, so several
                // expected answers can be ticked at once.
                checkBox.IsChecked = viewModel.UpdatedQuestion.ExpectedAns.Contains(checkBox.Content);
            }
        }

        /// <summary>
        /// Each edit or reset sets a new UpdatedQuestion, whose options make fresh, unticked boxes in the
        /// panel, which has loaded already. They exist after the next layout pass, so the panel's Loaded
        /// handler is run again then (at Loaded priority, as WPF raises Loaded) to tick them.
        /// </summary>
        private void Updated_ExpectedAnswer_Panel_OnTargetUpdated(object sender, DataTransferEventArgs e)
        {
            var panel = (UIElement)sender;
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => panel.RaiseEvent(new RoutedEventArgs(LoadedEvent))));
        }
        #endregion


        private void CloneQuestion_Btn_CloseDropDown(object sender, MouseButtonEventArgs e)
        {
            // Any Control works as the sender; the dropdown is found through the visual tree.
            var radButton = sender as Control;
            if (radButton == null)
                return;
            // Walks up from the button's visual parent to the enclosing RadDropDownButton and
            // closes it, so choosing a clone action also dismisses the dropdown.
            var dropDown = VisualTreeHelper.GetParent(radButton).ParentOfType<RadDropDownButton>();
            if (dropDown != null)
                dropDown.IsOpen = false;
        }


        private void RadWatermarkTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var txbx = sender as RadWatermarkTextBox;
            // Clearing on Loaded makes the clone name box start empty each time it is loaded.
            if (txbx != null)
                txbx.Text = string.Empty;
        }

        private void CloneQuestionRadWatermarkTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var txbx = sender as RadWatermarkTextBox;
            if (txbx != null)
                txbx.Text = txbx.Text.TrimStart(new char[] { });
        }

        #endregion

        #region control events

        private void AutoCompleteBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var autoCompletebox = sender as RadAutoCompleteBox;
            // Populating with the current search text opens the suggestion list on focus even
            // before anything is typed; an already open list is left alone.
            if (autoCompletebox != null && autoCompletebox.IsDropDownOpen == false)
                autoCompletebox.Populate(autoCompletebox.SearchText);
        }

        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var autoCompletebox = sender as RadAutoCompleteBox;
            // Same as on focus, so a click on a box that already has focus still opens the list.
            if (autoCompletebox != null && autoCompletebox.IsDropDownOpen == false)
                autoCompletebox.Populate(autoCompletebox.SearchText);
        }

        private void Selectable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var autoCompleteBox = sender as RadAutoCompleteBox;
            if (autoCompleteBox != null)
            {
                var selectable = autoCompleteBox.SelectedItem as ISelectable;
                if (selectable != null)
                {
                    // Selection is recorded on the item itself, and the search text is cleared for
                    // the next pick.
                    selectable.IsSelected = true;
                    autoCompleteBox.SearchText = string.Empty;
                }
                var list = autoCompleteBox.SelectedItems as IList<object>;
                if (list != null && list.Any())
                {
                    // SelectedItems is emptied after each pick, so the box keeps no selection of
                    // its own and the item's IsSelected flag is the only record of the choice.
                    list.Clear();
                }
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
