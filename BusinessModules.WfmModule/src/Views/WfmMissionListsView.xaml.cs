/*
 * Code-behind for a view with two templated mission-list editors, one for adding a list and one
 * for updating it. In each editor the user drags missions between an available-missions list box
 * and an ordered-missions grid. When each editor pane loads, its list box and grid are looked up
 * by name in the control template and wired to the same four drag-drop handlers in both
 * directions. A drag stores the dragged item's DataContext under "DragData" and attaches a
 * converter. The drop target adds the delivered item to its own source collection and sets
 * "IsDropSuccessful". The drag source then removes the original item and, for drags that started
 * on a grid row, renumbers the serial numbers. Other handlers check for duplicate list names, trim
 * leading whitespace, close drop-downs and open autocomplete suggestions.
 */
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.DragDrop;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace BusinessModules.WfmModule.Views
{
    /// <summary>
    /// Interaction logic for WfmMissionListsView.xaml
    /// </summary>
    public partial class WfmMissionListsView : UserControl
    {
        public WfmMissionListsView()
        {
            this.InitializeComponent();
        }

        #region Validation

        /// <summary>
        /// Runs on every edit of the list-name box. It strips leading whitespace, then shows the
        /// template's "name exists" marker only for non-blank text that matches an existing list.
        /// </summary>
        private void TaskNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox txtBox)
            {
                txtBox.Text = txtBox.Text.TrimStart();
                var taskListNameIsValid = (TextBlock)this.ControlMissionLists.Template.FindName("TaskListNameIsValid", this.ControlMissionLists);
                // Whitespace-only input is cleared and the marker hidden, so a blank name is never
                // reported as a duplicate.
                if (string.IsNullOrWhiteSpace(txtBox.Text))
                {
                    txtBox.Text = string.Empty;
                    taskListNameIsValid.Visibility = Visibility.Collapsed;
                }
                else
                {
                    taskListNameIsValid.Visibility = IsTaskListNameExists(txtBox.Text) ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        private bool IsTaskListNameExists(string name)
        {
            // Waits synchronously on the async fetch and scans every list on each check. The match
            // ignores case and the typed name's trailing spaces; leading spaces were already
            // trimmed by the caller. For example, "Route A " matches an existing "route a".
            return ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmMissionLists().Result.Any(m => m.Name.ToLower().Equals(name.TrimEnd().ToLower()));
        }

        /// <summary>
        /// Focuses the box each time it becomes visible (NewValue true), so the user can type
        /// immediately.
        /// </summary>
        private void NameTxtBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue && sender is TextBox txtBox)
            {
                txtBox.Focus();
            }
        }

        #endregion Validation

        #region Properties

        /// <summary>
        /// Walks up from the clicked control's visual parent to the enclosing RadDropDownButton and
        /// closes it; nothing happens if there is none.
        /// </summary>
        private void CloneMissionList_Btn_CloseDropDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Control ctrl)
            {
                var button = VisualTreeHelper.GetParent(ctrl).ParentOfType<RadDropDownButton>();
                if (button != null)
                {
                    button.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// Clears the box every time it loads, so a reopened drop-down starts empty.
        /// </summary>
        private void RadWatermarkTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadWatermarkTextBox txtBox)
                txtBox.Text = string.Empty;
        }

        private void CloneMissionListRadWatermarkTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is RadWatermarkTextBox txtBox)
                txtBox.Text = txtBox.Text.TrimStart();
        }

        #endregion Properties

        #region DragDrop

        /// <summary>
        /// The converter is chosen by the drag source: a list-box item holding a MissionViewModel
        /// or a grid row holding an OrderedMissionViewModel. Any other source leaves the payload
        /// null, so e.Data is set to null.
        /// </summary>
        private void OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            e.AllowedEffects = DragDropEffects.All;
            Telerik.Windows.DragDrop.Behaviors.IDragPayload payload = null;

            if (e.OriginalSource is RadListBoxItem { DataContext: MissionViewModel })
            {
                payload = DragDropPayloadManager.GeneratePayload(new MissionToOrderMissionConverter());
            }
            else if (e.OriginalSource is GridViewRow { DataContext: OrderedMissionViewModel })
            {
                payload = DragDropPayloadManager.GeneratePayload(new OrderMissionToMissionConverter());
            }

            // The raw DataContext is kept so OnDragDropCompleted can later remove this exact
            // object from the source collection.
            var context = ((FrameworkElement)e.OriginalSource).DataContext;

            payload?.SetData("DragData", context);
            e.Data = payload;
            e.Handled = true;
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            // Reads the item in the string type-name format, which is the same format OnDragOver
            // checks for.
            var dataFromObject = DragDropPayloadManager.GetDataFromObject(e.Data, typeof(string).FullName);

            if (dataFromObject is OrderedMissionViewModel orderedMission && sender is RadGridView grid)
            {
                if (grid.ItemsSource is ListCollectionView view)
                {
                    var collection = (ObservableCollection<OrderedMissionViewModel>)view.SourceCollection;
                    // Assigns the next serial number before the item is added. An empty grid gives
                    // 1; otherwise the last item in source-collection order plus one, so a last
                    // SerialNumber of 3 gives 4.
                    if (collection.Count < 1)
                    {
                        orderedMission.SerialNumber = 1;
                    }
                    else
                    {
                        var lastOrderedMission = collection[collection.Count - 1];
                        if (lastOrderedMission != null)
                            orderedMission.SerialNumber = lastOrderedMission.SerialNumber + 1;
                    }
                }
            }

            // The grid accepts only OrderedMissionViewModel and the list box only
            // MissionViewModel. A mismatch returns before IsDropSuccessful is set, so the source
            // keeps its item.
            if (sender is RadGridView radGridViewSelected)
            {
                if (dataFromObject is not OrderedMissionViewModel)
                {
                    return;
                }

                if (radGridViewSelected.ItemsSource is ListCollectionView view)
                {
                    var collection = (ObservableCollection<OrderedMissionViewModel>)view.SourceCollection;
                    collection.Add((OrderedMissionViewModel)dataFromObject);
                }

                LoggerHelper.Trace("Add new Ordered Mission to New Mission List", nameof(OnDrop));
            }
            else if (sender is RadListBox radListBoxAvailable)
            {
                if (dataFromObject is not MissionViewModel)
                {
                    return;
                }

                if (radListBoxAvailable.ItemsSource is ListCollectionView view)
                {
                    var missions = (ObservableCollection<MissionViewModel>)view.SourceCollection;
                    missions.Add((MissionViewModel)dataFromObject);
                }

                LoggerHelper.Trace("Add Mission to Available Missions", nameof(OnDrop));
            }

            // OnDragDropCompleted on the source side reads this flag to decide whether to remove
            // the dragged original.
            DragDropPayloadManager.SetData(e.Data, "IsDropSuccessful", true);
            e.Handled = true;
        }

        /// <summary>
        /// Raised on the element where the drag started, after the drop has been handled.
        /// </summary>
        private void OnDragDropCompleted(object sender, DragDropCompletedEventArgs e)
        {
            var dataFromObject = DragDropPayloadManager.GetDataFromObject(e.Data, "IsDropSuccessful");

            var originalSource = e.OriginalSource as GridViewRow;
            // Computed before any removal; only drags that started on a grid row trigger
            // renumbering.
            var needCalculateSerialNumber = originalSource != null && originalSource.DataContext is OrderedMissionViewModel;

            if (dataFromObject != null && (bool)dataFromObject)
            {
                var dragData = DragDropPayloadManager.GetDataFromObject(e.Data, "DragData");
                // When the sender is not a grid with a ListCollectionView, the list-box branch
                // runs, and its trace is written even if the list-box check fails.
                if (sender is RadGridView radGridViewSelected && radGridViewSelected.ItemsSource is ListCollectionView view)
                {
                    var collection = (ObservableCollection<OrderedMissionViewModel>)view.SourceCollection;
                    collection.Remove((OrderedMissionViewModel)dragData);

                    LoggerHelper.Trace("Remove Ordered Mission from New Mission List", nameof(OnDragDropCompleted));
                }
                else
                {
                    if (sender is RadListBox radListBoxAvailable && radListBoxAvailable.ItemsSource is ListCollectionView missionsView)
                    {
                        var missions = (ObservableCollection<MissionViewModel>)missionsView.SourceCollection;
                        missions.Remove((MissionViewModel)dragData);
                    }

                    LoggerHelper.Trace("Remove Mission from Available Missions", nameof(OnDragDropCompleted));
                }
            }

            // Renumbers from 1 in the grid's current Items order. For example, dragging the second
            // of three rows out leaves the remaining two numbered 1 and 2.
            if (needCalculateSerialNumber)
            {
                // A GridViewRow origin means the drag started on the grid, which is the sender
                // here.
                var grid = (RadGridView)sender;

                for (int i = 0; i < grid.Items.Count; i++)
                {
                    var ordMission = (OrderedMissionViewModel)grid.Items[i];
                    ordMission.SerialNumber = i + 1;
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Allows Move only when the payload offers the string type-name format that OnDrop reads;
        /// anything else shows None.
        /// </summary>
        private void OnDragOver(object sender, DragEventArgs e)
        {
            if (DragDropPayloadManager.GetFormats(e.Data, true).Contains(typeof(string).FullName))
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
        /// The list box and grid live inside the control template, so they can only be found by
        /// name after the pane has loaded.
        /// </summary>
        private void AddNewMissionListPaneName_Loaded(object sender, RoutedEventArgs e)
        {
            var radListBoxFrom = (DependencyObject)this.ControlMissionLists.Template.FindName("RadListBoxAvailableMissions", this.ControlMissionLists);
            var radGridViewTo = (DependencyObject)this.ControlMissionLists.Template.FindName("RadGridViewSelectedMissions", this.ControlMissionLists);
            LoadedMissionLists(radListBoxFrom, radGridViewTo);
        }

        private void UpdateMissionListPaneName_Loaded(object sender, RoutedEventArgs e)
        {
            var radListBoxFrom = (DependencyObject)this.ControlMissionListsUpdated.Template.FindName("RadListBoxAvailableMissionsUpdated", this.ControlMissionListsUpdated);
            var radGridViewTo = (DependencyObject)this.ControlMissionListsUpdated.Template.FindName("GridViewSelectedMissionsUpdated", this.ControlMissionListsUpdated);
            LoadedMissionLists(radListBoxFrom, radGridViewTo);
        }

        /// <summary>
        /// Each element is registered as both drag source and drop target, so missions can move
        /// either way. OnDrop and OnDragDropCompleted tell the directions apart by sender type.
        /// </summary>
        private void LoadedMissionLists(DependencyObject radListBoxFrom, DependencyObject radGridViewTo)
        {
            DragDropManager.AddDragInitializeHandler(radListBoxFrom, this.OnDragInitialize);
            DragDropManager.AddDropHandler(radGridViewTo, this.OnDrop);
            DragDropManager.AddDragDropCompletedHandler(radListBoxFrom, this.OnDragDropCompleted);
            DragDropManager.AddDragOverHandler(radGridViewTo, this.OnDragOver);

            DragDropManager.AddDragInitializeHandler(radGridViewTo, this.OnDragInitialize);
            DragDropManager.AddDropHandler(radListBoxFrom, this.OnDrop);
            DragDropManager.AddDragDropCompletedHandler(radGridViewTo, this.OnDragDropCompleted);
            DragDropManager.AddDragOverHandler(radListBoxFrom, this.OnDragOver);
        }

        #endregion DragDrop

        #region AutoComplete

        /// <summary>
        /// Populates suggestions from the current search text when the box gains focus, unless the
        /// drop-down is already open.
        /// </summary>
        private void AutoCompleteBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoComboBox)
            {
                if (!autoComboBox.IsDropDownOpen)
                    autoComboBox.Populate(autoComboBox.SearchText);
            }
        }

        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoComboBox)
            {
                if (!autoComboBox.IsDropDownOpen)
                    autoComboBox.Populate(autoComboBox.SearchText);
            }
        }

        /// <summary>
        /// Marks the chosen item as selected through ISelectable and clears the search text. It
        /// then empties SelectedItems so the box holds no selection of its own.
        /// </summary>
        private void Selectable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoComboBox)
            {
                if (autoComboBox.SelectedItem is Infrastructure.Common.Interfaces.UI.ISelectable selectable)
                {
                    selectable.IsSelected = true;
                    autoComboBox.SearchText = string.Empty;
                }
                var itemList = autoComboBox.SelectedItems as IList<object>;

                if (itemList is not null && itemList.Any())
                {
                    itemList.Clear();
                }
            }
        }

        #endregion AutoComplete
    }
}
