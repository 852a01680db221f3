// Stand-in for Telerik UI for WPF, written for this project: EventToCommandBehavior, which runs a bound
// command when a named event of the element is raised (optionally with the event arguments).
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public class EventBinding : Freezable
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(ICommand), typeof(EventBinding));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string EventName { get; set; }

        public bool PassEventArgsToCommand { get; set; }

        /// <summary>Runs the command for one raised event.</summary>
        public void Invoke(object sender, EventArgs e)
        {
            // When PassEventArgsToCommand is false the command gets null, because this stub has no
            // CommandParameter, which Telerik's EventBinding passes in that case.
            var parameter = PassEventArgsToCommand ? e : null;
            if (Command?.CanExecute(parameter) == true)
            {
                Command.Execute(parameter);
            }
        }

        protected override Freezable CreateInstanceCore() => new EventBinding();
    }

    public class EventBindingCollection : FreezableCollection<EventBinding>
    {
    }

    public static class EventToCommandBehavior
    {
        public static readonly DependencyProperty EventBindingsProperty = DependencyProperty.RegisterAttached(
            "EventBindings", typeof(EventBindingCollection), typeof(EventToCommandBehavior), new PropertyMetadata(null, OnEventBindingsChanged));

        public static EventBindingCollection GetEventBindings(DependencyObject element)
        {
            var bindings = (EventBindingCollection)element.GetValue(EventBindingsProperty);
            if (bindings == null)
            {
                bindings = new EventBindingCollection();
                element.SetValue(EventBindingsProperty, bindings);
            }

            return bindings;
        }

        public static void SetEventBindings(DependencyObject element, EventBindingCollection value) => element.SetValue(EventBindingsProperty, value);

        private static void OnEventBindingsChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is EventBindingCollection bindings)
            {
                ((INotifyCollectionChanged)bindings).CollectionChanged += (_, args) =>
                {
                    foreach (var binding in args.NewItems?.OfType<EventBinding>() ?? Enumerable.Empty<EventBinding>())
                    {
                        Hook(element, binding);
                    }
                };
                foreach (var binding in bindings)
                {
                    Hook(element, binding);
                }
            }
        }

        /// <summary>Adds a handler of the event's own type that calls the binding.</summary>
        private static void Hook(DependencyObject element, EventBinding binding)
        {
            var eventInfo = element.GetType().GetEvent(binding.EventName ?? string.Empty);
            if (eventInfo == null)
            {
                return;
            }

            var invoke = typeof(EventBinding).GetMethod(nameof(EventBinding.Invoke), BindingFlags.Public | BindingFlags.Instance);
            eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, binding, invoke));
        }
    }
}
