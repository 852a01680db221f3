/*
 * Code-behind for a checklist editing view, mixing small input helpers with drag-and-drop of
 * questions between an available-questions list box and a selected-questions grid.
 * LoadedCheckLists registers both controls as drag source and drop target when either pane loads.
 * A drag stores the original item under "DragData" in a payload that carries a converter. OnDrop
 * reads the format keyed by the string type name, adds that item to the target's backing
 * ObservableCollection and sets "IsDropSuccessful". OnDragDropCompleted then runs on the source,
 * removes the original item only if that flag is set, and renumbers the grid rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.ViewModels;
using BusinessModules.WfmModule.Views;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.UI;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;
using TextBox = System.Windows.Controls.TextBox;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using SelectionChangedEventArgs = System.Windows.Controls.SelectionChangedEventArgs;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmCheckListsView
    {
        public WfmCheckListsView()
        {
            InitializeComponent();
        }

        private void TaskNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                // TrimStart with an empty array strips leading white space. Reassigning Text
                // raises TextChanged again, but that pass finds nothing left to trim, so the
                // handler settles.
                textBox.Text = textBox.Text.TrimStart(Array.Empty<char>());
            }
        }

        private void NameTxtBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // For IsVisibleChanged the new value is a bool, so focus moves only when the box
            // becomes visible, not when it hides.
            if ((bool)e.NewValue)
            {
                (sender as TextBox)?.Focus();
            }
        }

        private void CloneChecklist_Btn_CloseDropDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Control control)
            {
                // The search starts at the control's visual parent and walks up to the nearest
                // enclosing RadDropDownButton. If none is found, nothing is closed.
                var dropDownButton = VisualTreeHelper.GetParent(control).ParentOfType<RadDropDownButton>();
                if (dropDownButton != null)
                {
                    dropDownButton.IsOpen = false;
                }
            }
        }

        private void RadWatermarkTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadWatermarkTextBox textBox)
            {
                // Clearing on load makes the box start empty each time it enters the tree.
                textBox.Text = string.Empty;
            }
        }

        private void CloneChecklistRadWatermarkTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is RadWatermarkTextBox textBox)
            {
                textBox.Text = textBox.Text.TrimStart(Array.Empty<char>());
            }
        }

        private void AutoCompleteBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoCompleteBox && !autoCompleteBox.IsDropDownOpen)
            {
                // Populating with the current search text lists suggestions without the user
                // typing. The check skips this when the list is already open.
                autoCompleteBox.Populate(autoCompleteBox.SearchText);
            }
        }

        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoCompleteBox && !autoCompleteBox.IsDropDownOpen)
            {
                autoCompleteBox.Populate(autoCompleteBox.SearchText);
            }
        }

        private void Selectable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var autoCompleteBox = sender as RadAutoCompleteBox;
            if (autoCompleteBox == null) return;

            // Picking an item records the choice on the item itself through IsSelected and clears
            // the typed filter.
            if (autoCompleteBox.SelectedItem is ISelectable selectedItem)
            {
                selectedItem.IsSelected = true;
                autoCompleteBox.SearchText = string.Empty;
            }

            if (!(autoCompleteBox.SelectedItems is IList<object> selectedItems) || !selectedItems.Any())
            {
                return;
            }

            // Clearing SelectedItems leaves the box with no selection of its own. This raises
            // SelectionChanged again, but that second pass has no selected item and an empty list,
            // so it returns early.
            selectedItems.Clear();
        }

        #region Drag&Drop

        private void OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            e.AllowedEffects = DragDropEffects.All;
            IDragPayload payload = null;
            // A list box item holding a QuestionViewModel gets the question-to-ordered converter,
            // and a grid row holding an OrderedQuestionViewModel gets the reverse one. Any other
            // source leaves the payload null, so the drag carries no data.
            if (!(e.OriginalSource is RadListBoxItem model) || !(model.DataContext is QuestionViewModel))
            {
                if (e.OriginalSource is GridViewRow row && row.DataContext is OrderedQuestionViewModel)
                {
                    payload = DragDropPayloadManager.GeneratePayload(new OrderQuestionToQuestionConverter());
                }
            }
            else
            {
                payload = DragDropPayloadManager.GeneratePayload(new QuestionToOrderedQuestionConverter());
            }

            // The unconverted source item is kept under "DragData" so OnDragDropCompleted can
            // remove it from the source collection.
            var data = ((FrameworkElement)e.OriginalSource).DataContext;
            payload?.SetData("DragData", data);
            e.Data = payload;
            e.Handled = true;
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            // This is the converted item, which is a different object from the one stored under
            // "DragData".
            var data = DragDropPayloadManager.GetDataFromObject(e.Data, typeof(string).FullName);
            if (data is OrderedQuestionViewModel model)
            {
                if (sender is RadGridView grid)
                {
                    var collection = grid.ItemsSource as System.Windows.Data.ListCollectionView;
                    if (collection != null)
                    {
                        var obsColl = (ObservableCollection<OrderedQuestionViewModel>)collection.SourceCollection;

                        // A new grid entry is numbered after the last row. An empty grid gives 1,
                        // and if the last row is 4 the new one gets 5. A null last item leaves the
                        // number unchanged.
                        if (obsColl.Count < 1)
                        {
                            model.SerialNumber = 1;
                        }
                        else
                        {
                            var item = obsColl[obsColl.Count - 1];
                            if (item != null)
                            {
                                model.SerialNumber = item.SerialNumber + 1;
                            }
                        }
                    }
                }
            }

            if (sender is RadGridView gridView)
            {
                // Only ordered questions may land in the grid and only plain questions in the list
                // box. A mismatch returns before the success flag is set, so the source keeps its
                // item.
                if (!(data is OrderedQuestionViewModel)) return;
                var collection = gridView.ItemsSource as System.Windows.Data.ListCollectionView;
                (collection?.SourceCollection as ObservableCollection<OrderedQuestionViewModel>)?.Add(data as OrderedQuestionViewModel);
                LoggerHelper.Trace("Add new Ordered Question to New Check List");
            }
            else if (sender is RadListBox listBox)
            {
                if (!(data is QuestionViewModel)) return;
                var collection = listBox.ItemsSource as System.Windows.Data.ListCollectionView;
                (collection?.SourceCollection as ObservableCollection<QuestionViewModel>)?.Add(data as QuestionViewModel);
                LoggerHelper.Trace("Add Question to Available Questions");
            }

            // OnDragDropCompleted on the source reads this flag to decide whether to remove the
            // dragged item.
            DragDropPayloadManager.SetData(e.Data, "IsDropSuccessful", true);
            e.Handled = true;
        }

        private void OnDragDropCompleted(object sender, DragDropCompletedEventArgs e)
        {
            var dropSuccessful = DragDropPayloadManager.GetDataFromObject(e.Data, "IsDropSuccessful");
            // This is computed first because it depends only on where the drag started, a grid
            // row, and it decides the renumbering below.
            var isOrderedQuestion = e.OriginalSource is GridViewRow row && row.DataContext is OrderedQuestionViewModel;

            // A cancelled or rejected drop has no flag, so nothing is removed.
            if (dropSuccessful != null && (bool)dropSuccessful)
            {
                var data = DragDropPayloadManager.GetDataFromObject(e.Data, "DragData");
                // When the grid is the source, the dropped ordered question is taken out of the
                // selected list. Otherwise the source is the list box and the plain question is
                // removed from the available ones.
                if (sender is RadGridView gridView && gridView.ItemsSource is System.Windows.Data.ListCollectionView collection)
                {
                    (collection.SourceCollection as ObservableCollection<OrderedQuestionViewModel>)?.Remove(data as OrderedQuestionViewModel);
                    LoggerHelper.Trace("Remove Ordered Question from New Check List");
                }
                else
                {
                    if (sender is RadListBox listBox)
                    {
                        var listCollection = listBox.ItemsSource as System.Windows.Data.ListCollectionView;
                        (listCollection?.SourceCollection as ObservableCollection<QuestionViewModel>)?.Remove(data as QuestionViewModel);
                    }
                    LoggerHelper.Trace("Remove Question from Available Questions");
                }
            }
            // Rows are renumbered 1..n in view order after every drag that started in the grid,
            // even when it did not succeed. For example, rows numbered 1, 2, 3 with row 2 dragged
            // out become 1, 2.
            if (isOrderedQuestion)
            {
                var grid = (RadGridView)sender;
                for (var i = 0; i < grid.Items.Count; i++)
                {
                    var currentItem = (OrderedQuestionViewModel)grid.Items[i];
                    currentItem.SerialNumber = i + 1;
                }
            }

            e.Handled = true;
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            var formats = DragDropPayloadManager.GetFormats(e.Data, true);
            // A move is allowed only when the payload can supply the format OnDrop reads.
            // Otherwise the drop cursor shows no effect.
            if (formats.Contains(typeof(string).FullName))
            {
                e.Effects = DragDropEffects.Move;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Registers DragDrop Events for the Wfm CheckLists Name Pane
        /// </summary>
        /// <param name="sender">UI Element triggering registration of the DragDrop Events</param>
        /// <param name="e">RoutedEvent Arguments</param>
        private void AddNewCheckListPaneName_Loaded(object sender, RoutedEventArgs e)
        {
            // Both controls live inside ControlChecklists' template, so they are looked up by name
            // there rather than through fields.
            var availableQuestion = ControlChecklists.Template.FindName("RadListBoxAvailableQuestions", ControlChecklists) as DependencyObject;
            var selectedQuestion = ControlChecklists.Template.FindName("RadGridViewSelectedQuestion", ControlChecklists) as DependencyObject;
            LoadedCheckLists(availableQuestion, selectedQuestion);
        }

        private void UpdateMissionListPaneName_Loaded(object sender, RoutedEventArgs e)
        {
            var availableQuestion = ControlChecklistsUpdated.Template.FindName("RadListBoxAvailableQuestionsUpdated", ControlChecklistsUpdated) as DependencyObject;
            var selectedQuestion = ControlChecklistsUpdated.Template.FindName("RadGridViewSelectedQuestionsUpdated", ControlChecklistsUpdated) as DependencyObject;
            LoadedCheckLists(availableQuestion, selectedQuestion);
        }

        private void LoadedCheckLists(DependencyObject availableQuestion, DependencyObject selectedQuestion)
        {
            // Each control acts as both source and target. Initialize and completed handlers go on
            // the source side, and drop and drag-over handlers go on the target side, for both
            // directions.
            DragDropManager.AddDragInitializeHandler(availableQuestion, OnDragInitialize);
            DragDropManager.AddDropHandler(selectedQuestion, OnDrop);
            DragDropManager.AddDragDropCompletedHandler(availableQuestion, OnDragDropCompleted);
            DragDropManager.AddDragOverHandler(selectedQuestion, OnDragOver);

            DragDropManager.AddDragInitializeHandler(selectedQuestion, OnDragInitialize);
            DragDropManager.AddDropHandler(availableQuestion, OnDrop);
            DragDropManager.AddDragDropCompletedHandler(selectedQuestion, OnDragDropCompleted);
            DragDropManager.AddDragOverHandler(availableQuestion, OnDragOver);
        }

        #endregion
    }
}
