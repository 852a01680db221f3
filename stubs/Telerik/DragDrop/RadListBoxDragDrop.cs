// Stand-in for Telerik UI for WPF, written for this project: RadListBox.DragDropBehavior. A drag from the list
// carries its selected items (when the behavior lets it start); a list with a behavior takes a drop from
// another list when its behavior allows it (moving the items); when the drag ends, the source's behavior
// hears what was dragged and the effect.
using System.Collections;
using System.Linq;
using System.Windows;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;

namespace Telerik.Windows.Controls
{
    public partial class RadListBox
    {
        public static readonly DependencyProperty DragDropBehaviorProperty = DependencyProperty.Register(
            nameof(DragDropBehavior), typeof(ListBoxDragDropBehavior), typeof(RadListBox),
            new PropertyMetadata(null, (d, e) => ((RadListBox)d).HookDragDrop()));

        private IList draggedItems;
        private bool dragDropHooked;

        public ListBoxDragDropBehavior DragDropBehavior
        {
            get => (ListBoxDragDropBehavior)GetValue(DragDropBehaviorProperty);
            set => SetValue(DragDropBehaviorProperty, value);
        }

        /// <summary>The drop of a list's dragged items here, when this list's behavior accepts it; else null.</summary>
        private Telerik.Windows.DragDrop.Behaviors.DragDropState DropState(object data)
        {
            var items = (data as IDataObject)?.GetData("DraggedData") as IList;
            var state = new Telerik.Windows.DragDrop.Behaviors.DragDropState
            {
                DraggedItems = items, TargetItemsSource = ItemsSource, IsSameControl = items != null && ReferenceEquals(items, draggedItems)
            };
            return items != null && DragDropBehavior != null && DragDropBehavior.CanDrop(state) ? state : null;
        }

        private void HookDragDrop()
        {
            if (dragDropHooked)
            {
                return;
            }

            dragDropHooked = true;
            DragDropManager.AddDragInitializeHandler(this, (s, e) =>
            {
                var state = new Telerik.Windows.DragDrop.Behaviors.DragDropState { DraggedItems = SelectedItems.Cast<object>().ToList(), SourceItemsSource = ItemsSource };
                if (DragDropBehavior == null || !DragDropBehavior.CanStartDrag(state))
                {
                    e.Cancel = true;
                    return;
                }

                draggedItems = (IList)state.DraggedItems;
                var data = new DataObject();
                data.SetData("DraggedData", draggedItems);
                e.Data = data;
                e.AllowedEffects = DragDropEffects.Move | DragDropEffects.Copy;
            });
            DragDropManager.AddDragOverHandler(this, (s, e) => e.Effects = DropState(e.Data) != null ? DragDropEffects.Move : DragDropEffects.None);
            DragDropManager.AddDropHandler(this, (s, e) =>
            {
                var state = DropState(e.Data);
                if (state != null)
                {
                    DragDropBehavior.Drop(state);
                }

                e.Effects = state != null ? DragDropEffects.Move : DragDropEffects.None;
            });
            DragDropManager.AddDragDropCompletedHandler(this, (s, e) =>
            {
                var items = draggedItems;
                draggedItems = null;
                DragDropBehavior?.DragDropCompleted(new Telerik.Windows.DragDrop.Behaviors.DragDropState { DraggedItems = items, SourceItemsSource = ItemsSource, DropEffect = e.Effects });
            });
        }
    }
}
