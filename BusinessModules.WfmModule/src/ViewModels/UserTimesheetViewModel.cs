/*
 * Wraps one day of a user's timesheet (a date, a collection of ShiftType2 clock entries and a
 * summary) and turns the entries into a strip of coloured segments that spans the day at a fixed
 * width of 700 units. Segments are built lazily on the first read of Segments. InitSegments adds a
 * lead-in from midnight with DrawFirstEdge, then one segment per consecutive pair of entries, then
 * a tail to 23:59:59 with DrawLastEdge. Each Segment works out its own brush and tooltip in its
 * constructor. The view model can also export its own day to Excel for a WfmUserViewModel passed
 * as the command parameter, running the write on a worker thread while IsBusyExport is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using Prism.Commands;
using Infrastructure.Common.Extensions;
using BusinessModules.WfmModule.Helpers;
using IShiftType2 = Infrastructure.Common.Interfaces.WFM.IShiftType2;
using UserTimeSheetActivityEnum = Infrastructure.Common.Interfaces.WFM.UserTimeSheetActivityEnum;

namespace BusinessModules.WfmModule.ViewModels
{
    public class UserTimesheetViewModel : BaseViewModel, IUserTimeSheetByDayType
    {
        #region Properties

        /// <summary>
        /// Bound by the view to export this day. The parameter must be a WfmUserViewModel, whose
        /// phone number and name label the file.
        /// </summary>
        private DelegateCommand<object> _exportTimesheetCommand;
        public DelegateCommand<object> ExportTimesheetCommand
        {
            get { return _exportTimesheetCommand; }
            set
            {
                if (Equals(ExportTimesheetCommand, value))
                {
                    return;
                }
                _exportTimesheetCommand = value;
                OnPropertyChanged(() => ExportTimesheetCommand);
            }
        }

        /// <summary>
        /// True only while this day's worker-thread export runs. The finally block in
        /// OnExportTimesheetCommandExe clears it even when the export fails.
        /// </summary>
        private bool _isBusyExport;
        public bool IsBusyExport { get { return _isBusyExport; }
            set
            {
                if (_isBusyExport == value)
                {
                    return;
                }
                _isBusyExport = value;
                OnPropertyChanged(()=>IsBusyExport);
            }
        }


        #endregion

        #region Ctors

        /// <summary>
        /// On this path Reset leaves Date, Details and Summary null and Segments an empty list, so
        /// the view can bind before any data exists.
        /// </summary>
        public UserTimesheetViewModel()
        {
            Reset();
            ExportTimesheetCommand = new DelegateCommand<object>(OnExportTimesheetCommandExe);
        }   
        
        /// <summary>
        /// async void handler that ignores any parameter that is not a WfmUserViewModel. The file
        /// name carries a yyyyMMddHHmmss timestamp so repeated exports get distinct names. The
        /// folder prompt runs on the calling thread before IsBusyExport is set, and only the Excel
        /// write moves to a worker thread. Errors are logged, not rethrown.
        /// </summary>
        private async void OnExportTimesheetCommandExe(object obj)
        {
            try
            {
                var wfmUser = obj as WfmUserViewModel;
                if (wfmUser != null)
                {
                    var fileName = $"Export Timesheets_{DateTime.Now.ToNativeDigits("yyyyMMddHHmmss")}";
                    var filePath =  WfmExportHelper.ChooseFolderToSave(fileName);
                    IsBusyExport = true;
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        // Passes a one-element list holding this day to the same helper that the
                        // multi-day export uses.
                        WfmExportHelper.ExportTimesheetsToExcel(
                            new List<UserTimesheetViewModel> { this }, wfmUser.PhoneNumber,
                            wfmUser.Name, filePath);
                    });
                    
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, "OnExportTimesheetCommandExe");
            }
            finally
            {
                IsBusyExport = false;
            }
         
        }

        /// <summary>
        /// A null source, or one whose Date is null or prints as empty, produces the same empty
        /// state as the parameterless constructor.
        /// </summary>
        public UserTimesheetViewModel(IUserTimeSheetByDayType source)
        {
            if (source == null || string.IsNullOrEmpty(source.Date?.ToString()))
            {
                Reset();
                return;
            }

            // Date is stored as a parsed DateTime, whatever type the source holds. DateTime.Parse
            // must therefore accept its ToString text in the current culture, or the constructor
            // throws.
            Date = DateTime.Parse(source.Date.ToString());
            Details = source.Details;
            Summary = source.Summary;
            // Segments are built on the first read of Segments, from whatever Details holds then.
            // Later changes to Details do not rebuild them.
            _segmentsLazy = new Lazy<List<Segment>>(InitSegments);
            ExportTimesheetCommand = new DelegateCommand<object>(OnExportTimesheetCommandExe);
        }

        #endregion

        #region Privates

        /// <summary>
        /// Also replaces the segment cache, so after Reset Segments is a fresh empty list and
        /// InitSegments never runs.
        /// </summary>
        private void Reset()
        {
            Date = null;
            Details = null;
            Summary = null;
            _segmentsLazy = new Lazy<List<Segment>>(() => new List<Segment>());
        }

        private Lazy<List<Segment>> _segmentsLazy;

        /// <summary>
        /// Entries are used in the order Details yields them, and nothing sorts them. For ordered
        /// entries within one day, the output covers midnight to 23:59:59 without gaps and the
        /// widths add up to about 700.
        /// </summary>
        private List<Segment> InitSegments()
        {
            var timeEntries = new List<ShiftType2>(Details);
            if (timeEntries.Count==0)
            {
                return new List<Segment>();
            }
           
            var segments = new List<Segment>();
            // The calendar day of the first entry anchors both edge segments.
            var date = DateTime.Parse(timeEntries.First().Actual.ToString()).Date;
            // Width of a full day in layout units. Each segment's width is its share of 24 hours
            // times this value.
            const int width = 700;
            DrawFirstEdge(date, timeEntries, width, segments);

            var segStart = timeEntries.First();
            for (int i = 1; i < timeEntries.Count; i++)
            {
                var segEnd = timeEntries.ElementAt(i);
                var timeSpan = DateTime.Parse(segEnd.Actual.ToString()) - DateTime.Parse(segStart.Actual.ToString());
                if(timeSpan.TotalMinutes <= 0)
                {
                    LoggerHelper.Error($"User timesheet invalid segment, less than a minute, Start time: {segStart.Actual}, Start type: {segStart.Type}. " +
                                       $"End time: {segEnd.Actual}, End type: {segEnd.Type}", "InitSegments");
                    // A zero or negative span is skipped without moving segStart, so the next
                    // entry is measured from the same start. For example, entries at 09:00, 08:55
                    // and 10:00 give one segment from 09:00 to 10:00.
                    continue;
                }

                // For example, a 90-minute span gives 1.5 / 24 * 700 = 43.75 units.
                var segmentWidth = timeSpan.TotalHours / 24 * width;

                // A span is a Break only for a matching start/end pair. A span starting at ClockOut
                // is off-shift (Shift); everything else counts as Work.
                var segmentType = IsBreak(segStart, segEnd) ? SegmentType.Break : (segStart.Type == UserTimeSheetActivityEnum.ClockOut ? SegmentType.Shift : SegmentType.Work);
                segments.Add(new Segment(DateTime.Parse(segStart.Actual.ToString()).TimeOfDay, DateTime.Parse(segEnd.Actual.ToString()).TimeOfDay, 
                    segmentType, segmentWidth));
                // The end of this span becomes the start of the next one, so the segments chain
                // together.
                segStart = timeEntries.ElementAt(i);
            }
            DrawLastEdge(date, timeEntries, width, segments);
            return segments;
        }

        /// <summary>
        /// Tail segment from the last entry to 23:59:59. It counts as Work unless the last entry is
        /// ClockOut, i.e. the user is still on shift at day end.
        /// </summary>
        private void DrawLastEdge(DateTime defaultDate, List<ShiftType2> timeEntries, int width, List<Segment> segments)
        {
            // Only the Actual time of this synthetic end-of-day marker is read below.
            var lastT = new ShiftType2()
            {
                Scheduled = new DateTime(defaultDate.Year, defaultDate.Month, defaultDate.Day, 23, 59, 59),
                Actual = new DateTime(defaultDate.Year, defaultDate.Month, defaultDate.Day, 23, 59, 59),
                Type = UserTimeSheetActivityEnum.ClockOut
            };
            var timeSpan = DateTime.Parse(lastT.Actual.ToString()) - DateTime.Parse(timeEntries.Last().Actual.ToString());
            // For example, a last entry at 18:00 leaves 5h59m59s, which is about 174.99 units.
            var segmentWidth = timeSpan.TotalHours / 24 * width;
            if (timeEntries.Last().Type != UserTimeSheetActivityEnum.ClockOut)
            {
                segments.Add(new Segment(DateTime.Parse(timeEntries.Last().Actual.ToString()).TimeOfDay, DateTime.Parse(lastT.Actual.ToString()).TimeOfDay, SegmentType.Work, segmentWidth));

            }
            else
            {
                segments.Add(new Segment(DateTime.Parse(timeEntries.Last().Actual.ToString()).TimeOfDay, DateTime.Parse(lastT.Actual.ToString()).TimeOfDay, SegmentType.Shift, segmentWidth));

            }
        }

        /// <summary>
        /// Lead-in from midnight to the first entry. It is off-shift only when the day begins with
        /// ClockIn; otherwise work is assumed to carry over from the previous day.
        /// </summary>
        private void DrawFirstEdge(DateTime defaultDate, List<ShiftType2> timeEntries, int width, List<Segment> segments)
        {
            // Synthetic midnight marker; only its Actual time is used.
            var firstT = new ShiftType2()
            {
                Scheduled = new DateTime(defaultDate.Year, defaultDate.Month, defaultDate.Day, 0, 0, 0),
                Actual = new DateTime(defaultDate.Year, defaultDate.Month, defaultDate.Day, 0, 0, 0),
                Type = UserTimeSheetActivityEnum.ClockOut
            };

            var timeSpan = DateTime.Parse(timeEntries.First().Actual.ToString()) - DateTime.Parse(firstT.Actual.ToString());
            // For example, a first entry at 08:30 gives 8.5 / 24 * 700 ≈ 247.92 units.
            var segmentWidth = timeSpan.TotalHours / 24 * width;
            if (timeEntries.First().Type != UserTimeSheetActivityEnum.ClockIn)
            {
                segments.Add(new Segment(DateTime.Parse(firstT.Actual.ToString()).TimeOfDay, DateTime.Parse(timeEntries.First().Actual.ToString()).TimeOfDay, SegmentType.Work,
                    segmentWidth));
            }
            else
            {
                segments.Add(new Segment(DateTime.Parse(firstT.Actual.ToString()).TimeOfDay, DateTime.Parse(timeEntries.First().Actual.ToString()).TimeOfDay, SegmentType.Shift,
                    segmentWidth));
            }
            
        }

        /// <summary>
        /// True only for an exact start/end pair of the same kind. A mixed pair, such as RestStart
        /// followed by MealEnd, is not a break.
        /// </summary>
        private static bool IsBreak(IShiftType2 segStart, IShiftType2 segEnd)
        {
            if (
               segStart.Type == UserTimeSheetActivityEnum.AdHocStart && segEnd.Type == UserTimeSheetActivityEnum.AdHocEnd ||
               segStart.Type == UserTimeSheetActivityEnum.RestStart && segEnd.Type == UserTimeSheetActivityEnum.RestEnd ||
               segStart.Type == UserTimeSheetActivityEnum.MealStart && segEnd.Type == UserTimeSheetActivityEnum.MealEnd)
                return true;
            return false;
        }
        #endregion

        #region IUserTimeSheetByDayType

        /// <summary>
        /// Holds a DateTime after the source constructor and null after Reset.
        /// </summary>
        private object _date;
        public object Date
        {
            get
            {
                return _date;
            }
            set
            {
                if (Equals(_date, value))
                {
                    return;
                }
                _date = value;
                OnPropertyChanged(()=>Date);
            }
        }

        private ICollection<ShiftType2> _details;
        public ICollection<ShiftType2> Details
        {
            get
            {
                return _details;
            }
            set
            {
                // Assigning the instance already held raises no change notification.
                if (Equals(Details, value))
                {
                    return;
                }
                _details = value;
                OnPropertyChanged(()=>Details);
            }
        }

        private UserTimeSheetSummaryType2 _summary;
        public UserTimeSheetSummaryType2 Summary
        {
            get
            {
                return _summary;
            }
            set
            {
                if (Equals(_summary, value))
                {
                    return;
                }
                _summary = value;
                OnPropertyChanged(()=>Summary);
            }
        }

        #endregion

        /// <summary>
        /// The first read runs the lazy builder. Every later read returns the same cached list
        /// instance.
        /// </summary>
        public List<Segment> Segments
        {
            get { return _segmentsLazy.Value; }
        }
    }


    /// <summary>
    /// One coloured slice of the day strip: its time-of-day range, kind, width in strip units,
    /// brush and hover text, all fixed at construction.
    /// </summary>
    public class Segment
    {
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public SegmentType Type { get; set; }
        public double Width { get; set; }
        public SolidColorBrush Color { get; set; }
        public string ToolTip { get; set; }

        public Segment(TimeSpan startTime, TimeSpan endTime, SegmentType type, double width)
        {
            StartTime = startTime;
            EndTime = endTime;
            Type = type;
            Width = width;
            // Must run after StartTime, EndTime and Type are assigned, because the tooltip is
            // built from them.
            SetToolTip();

            // The Break and Work brushes use the same ARGB values as the break and work slices of
            // the pie chart in WfmUserTimesheetsViewModel. Shift falls through to gray.
            Color = Type == SegmentType.Break ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xCC, 0xF5, 0x97, 0x00)) :
                (Type == SegmentType.Work ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xCC, 0x0B, 0xE1, 0x99)) : Brushes.Gray);
        }

        private void SetToolTip()
        {
            var timeSpan = EndTime - StartTime;
            // Times are shown as hh:mm, so the day-end tail that ends at 23:59:59 shows as 23:59.
            var timeRange = $"{StartTime:hh\\:mm} - {EndTime:hh\\:mm}";

            // Off-shift spans get no tooltip.
            if(Type == SegmentType.Shift)
            {
                ToolTip = null;
                return;
            }
            
            // Spans of an hour or more are shown in hours and shorter ones in minutes, each with
            // one decimal. For example, 90 minutes gives "1.5 <hours label> <type>" and 45 minutes
            // gives "45.0 <minutes label> <type>", with the time range on a second line.
            if (timeSpan.TotalMinutes >= 60)
            {
                ToolTip = $"{timeSpan.TotalHours:F1} {LocalizeMarkupExtension.Localize<string>("Hours_Lbl", "", "")} {Type.FriendlyString()}" + "\n" + timeRange;
            }
            else
            {
                ToolTip = $"{timeSpan.TotalMinutes:F1} {LocalizeMarkupExtension.Localize<string>("Minutes_Lbl", "", "")} {Type.FriendlyString()}" + "\n" + timeRange;
            }
        }
    }
}
