// Stand-in for Telerik UI for WPF, written for this project: RadScheduleView as a plain items control over
// AppointmentsSource (a list of the appointments), with its view definitions, editing calls and events, the
// edit dialog's commands, and the read-only and drag-drop behaviors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.ScheduleView;

namespace Telerik.Windows.Controls.ScheduleView
{
    public enum CurrentTimeIndicatorLocation
    {
        TimeRulerArea,
        AppointmentsArea,
        WholeArea,
    }

    /// <summary>A view definition; a Freezable so its tick lengths can be bound from the window.</summary>
    public abstract class ViewDefinitionBase : Freezable
    {
        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());

        public double MinTimeRulerExtent { get; set; } = 1000;

        public DayOfWeek? FirstDayOfWeek { get; set; }

        public TimeSpan DayStartTime { get; set; } = TimeSpan.Zero;

        public TimeSpan DayEndTime { get; set; } = TimeSpan.FromDays(1);

        public int VisibleDays { get; set; } = 1;

        public virtual Orientation GetOrientation() => Orientation.Vertical;
    }

    public class MultidayViewDefinition : ViewDefinitionBase
    {
        public Orientation Orientation { get; set; } = Orientation.Vertical;

        public static readonly DependencyProperty MinorTickLengthProperty = DependencyProperty.Register(
            nameof(MinorTickLength), typeof(ITickProvider), typeof(MultidayViewDefinition), new PropertyMetadata(AutomaticTickLengthProvider.MinorProvider));

        public static readonly DependencyProperty MajorTickLengthProperty = DependencyProperty.Register(
            nameof(MajorTickLength), typeof(ITickProvider), typeof(MultidayViewDefinition), new PropertyMetadata(AutomaticTickLengthProvider.MajorProvider));

        public ITickProvider MinorTickLength
        {
            get => (ITickProvider)GetValue(MinorTickLengthProperty);
            set => SetValue(MinorTickLengthProperty, value);
        }

        public ITickProvider MajorTickLength
        {
            get => (ITickProvider)GetValue(MajorTickLengthProperty);
            set => SetValue(MajorTickLengthProperty, value);
        }

        public bool ShowWeekGroupHeaders { get; set; }

        public bool EnableSmallAppointmentRendering { get; set; }

        public override Orientation GetOrientation() => Orientation;
    }

    public class DayViewDefinition : MultidayViewDefinition
    {
    }

    public class WeekViewDefinition : MultidayViewDefinition
    {
        public WeekViewDefinition()
        {
            VisibleDays = 7;
        }
    }

    public class AgendaViewDefinition : ViewDefinitionBase
    {
    }

    public class ViewDefinitionCollection : FreezableCollection<ViewDefinitionBase>
    {
    }

    public interface IReadOnlySettings
    {
        bool IsReadOnly { get; }
    }

    public interface IDialogProvider
    {
    }

    /// <summary>What the user may do with appointments and slots; everything is allowed unless read only.</summary>
    public class ReadOnlyBehavior
    {
        public virtual bool CanSaveAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence) => !readOnlySettings.IsReadOnly;

        public virtual bool CanEditAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence) => !readOnlySettings.IsReadOnly;

        public virtual bool CanDragAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence) => !readOnlySettings.IsReadOnly;

        public virtual bool CanResizeAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence) => !readOnlySettings.IsReadOnly;

        public virtual bool CanDeleteAppointment(IReadOnlySettings readOnlySettings, IOccurrence occurrence) => !readOnlySettings.IsReadOnly;

        public virtual bool CanEditSlot(IReadOnlySettings readOnlySettings, Slot slot) => !readOnlySettings.IsReadOnly && !slot.IsReadOnly;
    }

    public class AppointmentEditingEventArgs : RoutedEventArgs
    {
        public AppointmentEditingEventArgs(RoutedEvent routedEvent, IAppointment appointment) : base(routedEvent)
        {
            Appointment = appointment;
        }

        public IAppointment Appointment { get; }

        public bool Cancel { get; set; }
    }

    public class AppointmentDeletingEventArgs : RoutedEventArgs
    {
        public AppointmentDeletingEventArgs(RoutedEvent routedEvent, IAppointment appointment) : base(routedEvent)
        {
            Appointment = appointment;
        }

        public IAppointment Appointment { get; }

        public bool Cancel { get; set; }
    }

    public class AppointmentCreatedEventArgs : RoutedEventArgs
    {
        public AppointmentCreatedEventArgs(RoutedEvent routedEvent, IAppointment appointment) : base(routedEvent)
        {
            CreatedAppointment = appointment;
        }

        public IAppointment CreatedAppointment { get; }
    }

    public class AppointmentEditedEventArgs : RoutedEventArgs
    {
        public AppointmentEditedEventArgs(RoutedEvent routedEvent, IAppointment appointment) : base(routedEvent)
        {
            Appointment = appointment;
        }

        public IAppointment Appointment { get; }
    }

    public class AppointmentDeletedEventArgs : RoutedEventArgs
    {
        public AppointmentDeletedEventArgs(RoutedEvent routedEvent, IAppointment appointment) : base(routedEvent)
        {
            Appointment = appointment;
        }

        public IAppointment Appointment { get; }
    }

    /// <summary>The DataContext of the appointment edit dialog.</summary>
    public class AppointmentDialogViewModel
    {
        public AppointmentDialogViewModel(Occurrence occurrence)
        {
            Occurrence = occurrence;
        }

        public Occurrence Occurrence { get; }
    }

    /// <summary>The appointment edit dialog (styled through EditAppointmentDialogStyle).</summary>
    public class SchedulerDialog : ContentControl
    {
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// AppointmentsSource only becomes the ListBox's ItemsSource, so appointments show as plain
    /// list items. The view definitions, tick providers, time markers, categories and
    /// EditAppointmentDialogStyle are kept but never drawn or opened here, whereas Telerik lays
    /// appointments out on a time grid and opens its edit dialog on double click.
    /// </summary>
    public class RadScheduleView : ListBox, IDialogProvider, IServiceProvider, IReadOnlySettings
    {
        public static readonly DependencyProperty AppointmentsSourceProperty = DependencyProperty.Register(
            nameof(AppointmentsSource), typeof(IEnumerable), typeof(RadScheduleView), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).ItemsSource = (IEnumerable)e.NewValue));

        public static readonly DependencyProperty ActiveViewDefinitionIndexProperty = DependencyProperty.Register(
            nameof(ActiveViewDefinitionIndex), typeof(int), typeof(RadScheduleView), new PropertyMetadata(0));

        public static readonly DependencyProperty EditAppointmentDialogStyleProperty = DependencyProperty.Register(
            nameof(EditAppointmentDialogStyle), typeof(Style), typeof(RadScheduleView));

        public static readonly DependencyProperty TimeMarkersSourceProperty = DependencyProperty.Register(
            nameof(TimeMarkersSource), typeof(IEnumerable), typeof(RadScheduleView));

        public static readonly DependencyProperty CategoriesSourceProperty = DependencyProperty.Register(
            nameof(CategoriesSource), typeof(IEnumerable), typeof(RadScheduleView));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            nameof(IsReadOnly), typeof(bool), typeof(RadScheduleView));

        public static readonly RoutedEvent AppointmentEditingEvent = EventManager.RegisterRoutedEvent(
            nameof(AppointmentEditing), RoutingStrategy.Bubble, typeof(EventHandler<AppointmentEditingEventArgs>), typeof(RadScheduleView));

        public static readonly RoutedEvent AppointmentEditedEvent = EventManager.RegisterRoutedEvent(
            nameof(AppointmentEdited), RoutingStrategy.Bubble, typeof(EventHandler<AppointmentEditedEventArgs>), typeof(RadScheduleView));

        public static readonly RoutedEvent AppointmentDeletingEvent = EventManager.RegisterRoutedEvent(
            nameof(AppointmentDeleting), RoutingStrategy.Bubble, typeof(EventHandler<AppointmentDeletingEventArgs>), typeof(RadScheduleView));

        public static readonly RoutedEvent AppointmentDeletedEvent = EventManager.RegisterRoutedEvent(
            nameof(AppointmentDeleted), RoutingStrategy.Bubble, typeof(EventHandler<AppointmentDeletedEventArgs>), typeof(RadScheduleView));

        public static readonly RoutedEvent AppointmentCreatedEvent = EventManager.RegisterRoutedEvent(
            nameof(AppointmentCreated), RoutingStrategy.Bubble, typeof(EventHandler<AppointmentCreatedEventArgs>), typeof(RadScheduleView));

        private IAppointment editing;

        public IEnumerable AppointmentsSource
        {
            get => (IEnumerable)GetValue(AppointmentsSourceProperty);
            set => SetValue(AppointmentsSourceProperty, value);
        }

        public static readonly DependencyProperty ViewDefinitionsProperty = DependencyProperty.Register(
            nameof(ViewDefinitions), typeof(ViewDefinitionCollection), typeof(RadScheduleView));

        public RadScheduleView()
        {
            // A collection of its own, held in a dependency property so bindings in the definitions reach the window.
            SetValue(ViewDefinitionsProperty, new ViewDefinitionCollection());
        }

        public ViewDefinitionCollection ViewDefinitions => (ViewDefinitionCollection)GetValue(ViewDefinitionsProperty);

        public int ActiveViewDefinitionIndex
        {
            get => (int)GetValue(ActiveViewDefinitionIndexProperty);
            set => SetValue(ActiveViewDefinitionIndexProperty, value);
        }

        public ViewDefinitionBase ActiveViewDefinition
        {
            get
            {
                if (ViewDefinitions.Count == 0)
                {
                    ViewDefinitions.Add(new DayViewDefinition());
                }

                return ViewDefinitions[Math.Max(0, Math.Min(ViewDefinitions.Count - 1, ActiveViewDefinitionIndex))];
            }
        }

        public Style EditAppointmentDialogStyle
        {
            get => (Style)GetValue(EditAppointmentDialogStyleProperty);
            set => SetValue(EditAppointmentDialogStyleProperty, value);
        }

        public IEnumerable TimeMarkersSource
        {
            get => (IEnumerable)GetValue(TimeMarkersSourceProperty);
            set => SetValue(TimeMarkersSourceProperty, value);
        }

        public IEnumerable CategoriesSource
        {
            get => (IEnumerable)GetValue(CategoriesSourceProperty);
            set => SetValue(CategoriesSourceProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public bool SnapAppointments { get; set; }

        public bool ShowCurrentTimeIndicator { get; set; }

        public CurrentTimeIndicatorLocation CurrentTimeIndicatorLocation { get; set; }

        public bool ShowAppointmentDeleteButton { get; set; } = true;

        public ReadOnlyBehavior ReadOnlyBehavior { get; set; } = new ReadOnlyBehavior();

        public ScheduleViewDragDropBehavior DragDropBehavior { get; set; } = new ScheduleViewDragDropBehavior();

        public event EventHandler<AppointmentEditingEventArgs> AppointmentEditing
        {
            add => AddHandler(AppointmentEditingEvent, value);
            remove => RemoveHandler(AppointmentEditingEvent, value);
        }

        public event EventHandler<AppointmentEditedEventArgs> AppointmentEdited
        {
            add => AddHandler(AppointmentEditedEvent, value);
            remove => RemoveHandler(AppointmentEditedEvent, value);
        }

        public event EventHandler<AppointmentDeletingEventArgs> AppointmentDeleting
        {
            add => AddHandler(AppointmentDeletingEvent, value);
            remove => RemoveHandler(AppointmentDeletingEvent, value);
        }

        public event EventHandler<AppointmentDeletedEventArgs> AppointmentDeleted
        {
            add => AddHandler(AppointmentDeletedEvent, value);
            remove => RemoveHandler(AppointmentDeletedEvent, value);
        }

        public event EventHandler<AppointmentCreatedEventArgs> AppointmentCreated
        {
            add => AddHandler(AppointmentCreatedEvent, value);
            remove => RemoveHandler(AppointmentCreatedEvent, value);
        }

        public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;

        /// <summary>Starts editing an appointment unless an AppointmentEditing handler cancels it.</summary>
        public bool BeginEdit(IAppointment appointment)
        {
            var args = new AppointmentEditingEventArgs(AppointmentEditingEvent, appointment);
            RaiseEvent(args);
            if (args.Cancel)
            {
                return false;
            }

            editing = appointment;
            appointment.BeginEdit();
            return true;
        }

        public bool Commit()
        {
            if (editing == null)
            {
                return false;
            }

            var appointment = editing;
            editing = null;
            appointment.EndEdit();
            RaiseEvent(new AppointmentEditedEventArgs(AppointmentEditedEvent, appointment));
            return true;
        }

        public void Cancel()
        {
            editing?.CancelEdit();
            editing = null;
        }

        /// <summary>Removes an appointment from AppointmentsSource (or the collection under its view) unless an AppointmentDeleting handler cancels it.</summary>
        public bool Remove(IAppointment appointment)
        {
            var args = new AppointmentDeletingEventArgs(AppointmentDeletingEvent, appointment);
            RaiseEvent(args);
            if (args.Cancel || !(((AppointmentsSource as System.ComponentModel.ICollectionView)?.SourceCollection ?? AppointmentsSource) is IList list))
            {
                return false;
            }

            list.Remove(appointment);
            RaiseEvent(new AppointmentDeletedEventArgs(AppointmentDeletedEvent, appointment));
            return true;
        }
    }

    /// <summary>The commands the edit dialog's buttons send to the schedule.</summary>
    public static class RadScheduleViewCommands
    {
        public static RoutedUICommand EditRecurrenceRule { get; } = new RoutedUICommand("Recurrence", nameof(EditRecurrenceRule), typeof(RadScheduleViewCommands));
    }

    /// <summary>What a drag over the schedule carries and where it goes.</summary>
    public class DragDropState
    {
        public IOccurrence Appointment { get; set; }

        public IEnumerable<IOccurrence> DraggedAppointments { get; set; }

        public IOccurrence TargetedAppointment { get; set; }

        public IEnumerable SourceAppointmentsSource { get; set; }

        public IEnumerable DestinationAppointmentsSource { get; set; }

        public IServiceProvider ServiceProvider { get; set; }

        public object Data { get; set; }
    }

    public class ScheduleViewDragDropBehavior
    {
        /// <summary>The appointments carried by the drag data.</summary>
        public virtual IEnumerable<IOccurrence> ConvertDraggedData(object data) =>
            Telerik.Windows.DragDrop.Behaviors.DataObjectHelper.GetData(data, typeof(IOccurrence), false).OfType<IOccurrence>();

        public virtual bool CanStartDrag(DragDropState state) => state.DraggedAppointments?.Any() == true;

        public virtual bool CanDrop(DragDropState state) => state.DestinationAppointmentsSource is IList && state.Appointment != null;

        /// <summary>Adds the dropped appointments that are not there yet to the destination.</summary>
        public virtual void Drop(DragDropState state)
        {
            if (!(state.DestinationAppointmentsSource is IList destination))
            {
                return;
            }

            foreach (var appointment in (state.DraggedAppointments ?? new[] { state.Appointment }).OfType<IAppointment>())
            {
                if (!destination.Contains(appointment))
                {
                    destination.Add(appointment);
                }
            }
        }

        /// <summary>Moved appointments leave their source once they are in a different destination.</summary>
        public virtual void DragDropCompleted(DragDropState state)
        {
            if (state.SourceAppointmentsSource is IList source && !ReferenceEquals(source, state.DestinationAppointmentsSource))
            {
                foreach (var appointment in (state.DraggedAppointments ?? Enumerable.Empty<IOccurrence>()).ToList())
                {
                    source.Remove(appointment);
                }
            }
        }
    }
}
