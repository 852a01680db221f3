/*
 * Lets the schedule view save any appointment, but allows editing, dragging, resizing and deleting
 * only when the occurrence starts later than the current local time. Slots follow the same rule.
 * Each check reads DateTime.Now when it is called, so an appointment or slot turns read-only as
 * soon as its start passes.
 */
using System;
using Telerik.Windows.Controls.ScheduleView;

namespace BusinessModules.WfmModule.Behaviors
{
    public class CustomReadOnlyBehavior : ReadOnlyBehavior
    {
        public override bool CanSaveAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence)
        {
            return true;
        }

        public override bool CanEditAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence)
        {
            // The comparison is strict, so an occurrence starting exactly now is already locked.
            return occurrence.Start > DateTime.Now;
        }

        public override bool CanDragAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence)
        {
            return occurrence.Start > DateTime.Now;
        }

        public override bool CanResizeAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence)
        {
            return occurrence.Start > DateTime.Now;
        }

        public override bool CanDeleteAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence)
        {
            return occurrence.Start > DateTime.Now;
        }

        public override bool CanEditSlot(IReadOnlySettings readOnlySettings, Telerik.Windows.Controls.ScheduleView.Slot slot)
        {
            return slot.Start > DateTime.Now;
        }

    }
}
