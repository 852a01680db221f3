using System;
using System.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// The stored look of the WFM schedule view (zoom, ticks, visible days and indicators), applied
    /// again when the schedule window opens.
    /// </summary>
    public class ScheduleSettings
    {
        public double Zoom { get; set; }
        public TimeSpan MinorTick { get; set; }
        public TimeSpan MajorTick { get; set; }
        public bool ShowWeekGroupHeaders { get; set; }
        public bool EnableSmallAppointments { get; set; }
        public DayOfWeek? FirstDayOfWeek { get; set; }
        public TimeSpan DayStartTime { get; set; }
        public TimeSpan DayEndTime { get; set; }
        public Orientation Orientation { get; set; }
        public int VisibleDaysCount { get; set; }
        public bool SnapAppointments { get; set; }
        public bool ShowCurrentTimeIndicator { get; set; }
        public CurrentTimeIndicatorLocation CurrentTimeIndicatorLocation { get; set; }
        public bool ShowAppointmentDeleteButton { get; set; }
    }
}
