/*
 * Lets the schedule view accept dragged data that carries Appointment objects and returns those
 * that are occurrences; other payloads use the default conversion.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.DragDrop.Behaviors;

namespace BusinessModules.WfmModule.Views
{
    public class ScheduleViewDragDropBehavior : Telerik.Windows.Controls.ScheduleViewDragDropBehavior
    {
        public override IEnumerable<IOccurrence> ConvertDraggedData(object data)
        {
            if (DataObjectHelper.GetDataPresent(data, typeof(Appointment), false))
            {
                // OfType drops any payload items that are not IOccurrence.
                return ((IEnumerable)DataObjectHelper.GetData(data, typeof(Appointment), false)).OfType<IOccurrence>();
            }
            return base.ConvertDraggedData(data);
        }
    }
}
