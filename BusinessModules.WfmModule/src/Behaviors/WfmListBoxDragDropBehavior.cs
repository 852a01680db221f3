/*
 * Limits list box drag completion so that the base completion runs only when the current dropped
 * user control is ColumnURL.
 */
using Infrastructure.Common.Helpers;
using Telerik.Windows.DragDrop.Behaviors;

namespace BusinessModules.WfmModule.Behaviors
{
	public class WfmListBoxDragDropBehavior : ListBoxDragDropBehavior
	{
		public override void DragDropCompleted(DragDropState state)
		{
			if (DragDropHelper.CurrentDroppedUserControl == Infrastructure.Common.Enums.DroppedUserControlName.ColumnURL)
			{
				base.DragDropCompleted(state);
			}
		}
	}
}
