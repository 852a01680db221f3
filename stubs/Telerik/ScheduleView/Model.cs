// Stand-in for Telerik UI for WPF, written for this project: the ScheduleView data model (appointments
// with editable storage and copy, occurrences, recurrence rules and patterns, exceptions, time markers,
// categories and tick providers).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Media;

namespace Telerik.Windows.Controls.ScheduleView
{
    public interface IOccurrence
    {
        DateTime Start { get; set; }

        DateTime End { get; set; }
    }

    public interface ITimeMarker
    {
        string TimeMarkerName { get; }

        Brush TimeMarkerBrush { get; }
    }

    public interface ICategory
    {
        string CategoryName { get; }

        string DisplayName { get; }

        Brush CategoryBrush { get; }
    }

    public interface IExceptionOccurrence
    {
        DateTime ExceptionDate { get; set; }

        IAppointment Appointment { get; set; }
    }

    public interface IRecurrenceRule
    {
        RecurrencePattern Pattern { get; set; }

        ExceptionOccurrenceCollection Exceptions { get; }
    }

    public interface IAppointment : IOccurrence, IEditableObject, INotifyPropertyChanged
    {
        string Subject { get; set; }

        bool IsAllDayEvent { get; set; }

        IRecurrenceRule RecurrenceRule { get; set; }

        IAppointment Copy();

        void CopyFrom(IAppointment other);
    }

    public class TimeMarker : ITimeMarker
    {
        public TimeMarker()
        {
        }

        public TimeMarker(string timeMarkerName, Brush timeMarkerBrush)
        {
            TimeMarkerName = timeMarkerName;
            TimeMarkerBrush = timeMarkerBrush;
        }

        public string TimeMarkerName { get; set; }

        public Brush TimeMarkerBrush { get; set; }

        public override string ToString() => TimeMarkerName;
    }

    public class TimeMarkerCollection : ObservableCollection<ITimeMarker>
    {
    }

    public class Category : ICategory
    {
        public Category()
        {
        }

        public Category(string categoryName, Brush categoryBrush)
        {
            CategoryName = categoryName;
            DisplayName = categoryName;
            CategoryBrush = categoryBrush;
        }

        public string CategoryName { get; set; }

        public string DisplayName { get; set; }

        public Brush CategoryBrush { get; set; }

        public override string ToString() => DisplayName;
    }

    public class CategoryCollection : ObservableCollection<ICategory>
    {
    }

    /// <summary>A time span counted in calendar units (months and weeks are not fixed lengths).</summary>
    public class DateTimeInterval
    {
        public DateTimeInterval(int minutes, int hours, int days, int weeks, int months)
        {
            Minutes = minutes;
            Hours = hours;
            Days = days;
            Weeks = weeks;
            Months = months;
        }

        public int Minutes { get; }

        public int Hours { get; }

        public int Days { get; }

        public int Weeks { get; }

        public int Months { get; }

        public DateTime AddTo(DateTime time) => time.AddMonths(Months).AddDays(Weeks * 7 + Days).AddHours(Hours).AddMinutes(Minutes);
    }

    public interface ITickProvider
    {
        DateTime GetNextStart(TimeSpan pixelLength, DateTime current);
    }

    public class FixedTickProvider : ITickProvider
    {
        public FixedTickProvider(DateTimeInterval interval)
        {
            Interval = interval;
        }

        public DateTimeInterval Interval { get; }

        public DateTime GetNextStart(TimeSpan pixelLength, DateTime current) => Interval.AddTo(current);
    }

    /// <summary>Tick lengths picked from the space available: the smallest step whose ticks are far enough apart.</summary>
    public class AutomaticTickLengthProvider : ITickProvider
    {
        private static readonly TimeSpan[] Steps =
        {
            TimeSpan.FromMinutes(5), TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1),
            TimeSpan.FromHours(2), TimeSpan.FromHours(6), TimeSpan.FromHours(12), TimeSpan.FromDays(1),
        };

        private readonly double minimumPixels;

        private AutomaticTickLengthProvider(double minimumPixels)
        {
            this.minimumPixels = minimumPixels;
        }

        public static AutomaticTickLengthProvider MajorProvider { get; } = new AutomaticTickLengthProvider(60);

        public static AutomaticTickLengthProvider MinorProvider { get; } = new AutomaticTickLengthProvider(15);

        /// <param name="pixelLength">The time one pixel stands for.</param>
        public DateTime GetNextStart(TimeSpan pixelLength, DateTime current)
        {
            var step = Steps.FirstOrDefault(s => pixelLength.Ticks == 0 || s.Ticks / (double)pixelLength.Ticks >= minimumPixels);
            return current + (step == default ? Steps.Last() : step);
        }
    }

    public class ExceptionOccurrence : IExceptionOccurrence
    {
        public DateTime ExceptionDate { get; set; }

        public IAppointment Appointment { get; set; }
    }

    public class ExceptionOccurrenceCollection : ObservableCollection<IExceptionOccurrence>
    {
        public void AddRange(IEnumerable<IExceptionOccurrence> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }

    /// <summary>
    /// Nothing in this stub expands the pattern into repeated occurrences or applies the exceptions
    /// to them, whereas Telerik's schedule view shows each repetition of a recurring appointment.
    /// </summary>
    public class RecurrenceRule : IRecurrenceRule
    {
        private readonly ExceptionOccurrenceCollection exceptions = new ExceptionOccurrenceCollection();

        public RecurrenceRule()
        {
        }

        public RecurrenceRule(RecurrencePattern pattern)
        {
            Pattern = pattern;
        }

        public RecurrencePattern Pattern { get; set; }

        public ExceptionOccurrenceCollection Exceptions => exceptions;
    }

    /// <summary>One instance of an appointment (the appointment itself, or one repetition of it).</summary>
    public class Occurrence : IOccurrence
    {
        public Occurrence(IAppointment appointment, DateTime start, DateTime end)
        {
            Appointment = appointment;
            Start = start;
            End = end;
        }

        public IAppointment Appointment { get; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }
    }

    public class Slot : IOccurrence
    {
        public Slot(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public bool IsReadOnly { get; set; }
    }

    public abstract class AppointmentBase : IAppointment
    {
        private DateTime start;
        private DateTime end;
        private string subject;
        private bool isAllDayEvent;
        private IRecurrenceRule recurrenceRule;
        private ITimeMarker timeMarker;
        private ICategory category;
        private AppointmentBase backup;

        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime Start { get => start; set => Set(ref start, value, nameof(Start)); }

        public DateTime End { get => end; set => Set(ref end, value, nameof(End)); }

        public string Subject { get => subject; set => Set(ref subject, value, nameof(Subject)); }

        public bool IsAllDayEvent { get => isAllDayEvent; set => Set(ref isAllDayEvent, value, nameof(IsAllDayEvent)); }

        public IRecurrenceRule RecurrenceRule { get => recurrenceRule; set => Set(ref recurrenceRule, value, nameof(RecurrenceRule)); }

        public ITimeMarker TimeMarker { get => timeMarker; set => Set(ref timeMarker, value, nameof(TimeMarker)); }

        public ICategory Category { get => category; set => Set(ref category, value, nameof(Category)); }

        public bool IsEditing => backup != null;

        /// <summary>The instance that holds the appointment's values; edits made during BeginEdit..EndEdit go to it and CancelEdit restores the values saved at BeginEdit.</summary>
        protected T Storage<T>() where T : class => this as T;

        public abstract IAppointment Copy();

        public virtual void CopyFrom(IAppointment other)
        {
            Start = other.Start;
            End = other.End;
            Subject = other.Subject;
            IsAllDayEvent = other.IsAllDayEvent;
            RecurrenceRule = other.RecurrenceRule;
            if (other is AppointmentBase appointment)
            {
                TimeMarker = appointment.TimeMarker;
                Category = appointment.Category;
            }
        }

        /// <summary>
        /// The backup is made with Copy, and CancelEdit restores it through CopyFrom. This is
        /// needed because Storage here returns this same object instead of a separate storage as in
        /// Telerik. A subclass's own fields therefore come back on cancel only if its Copy and
        /// CopyFrom carry them.
        /// </summary>
        public void BeginEdit()
        {
            if (backup == null)
            {
                backup = (AppointmentBase)Copy();
            }
        }

        public void EndEdit() => backup = null;

        public void CancelEdit()
        {
            if (backup != null)
            {
                var saved = backup;
                backup = null;
                CopyFrom(saved);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression) =>
            OnPropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);

        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            OnPropertyChanged(propertyName);
        }

        public override string ToString() => Subject;
    }

    public class Appointment : AppointmentBase
    {
        private string body;
        private string uniqueId = Guid.NewGuid().ToString();

        public string Body { get => body; set { body = value; OnPropertyChanged(nameof(Body)); } }

        public string UniqueId { get => uniqueId; set { uniqueId = value; OnPropertyChanged(nameof(UniqueId)); } }

        public override IAppointment Copy()
        {
            var copy = new Appointment();
            copy.CopyFrom(this);
            return copy;
        }

        public override void CopyFrom(IAppointment other)
        {
            base.CopyFrom(other);
            if (other is Appointment appointment)
            {
                Body = appointment.Body;
                UniqueId = appointment.UniqueId;
            }
        }
    }
}
