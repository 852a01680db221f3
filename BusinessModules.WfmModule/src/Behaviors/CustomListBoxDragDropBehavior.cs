/*
 * Refuses every drop and does nothing on completion, so dragging from the list box never moves or
 * inserts items.
 */
using Telerik.Windows.DragDrop.Behaviors;

namespace BusinessModules.WfmModule.Behaviors
{
    public class CustomListBoxDragDropBehavior : ListBoxDragDropBehavior
    {
        public override void DragDropCompleted(DragDropState state)
        {
        }

        public override bool CanDrop(DragDropState state)
        {
            return false;
        }
    }
}
