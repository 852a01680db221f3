// Stand-in for Telerik UI for WPF, written for this project: RadListBox.DragDropBehavior. A drag from the list
// carries its selected items (when the behavior lets it start); when it ends, the behavior hears what was
// dragged and the effect.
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
                e.AllowedEffects = DragDropEffects.Copy;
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
