using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reactive.Linq;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Observes one property of an INotifyPropertyChanged source.
    /// </summary>
    public static class NotificationHelper
    {
        /// <summary>
        /// Emits the property's new value each time the source reports that property changed (no
        /// value is emitted on subscription). Disposing the subscription detaches the handler.
        /// </summary>
        public static IObservable<TProperty> OnPropertyChanges<T, TProperty>(this T source, Expression<Func<T, TProperty>> property)
            where T : INotifyPropertyChanged
        {
            var member = property.Body as MemberExpression
                         ?? (property.Body as UnaryExpression)?.Operand as MemberExpression
                         ?? throw new ArgumentException("The expression does not name a property.", nameof(property));
            var name = member.Member.Name;
            var getter = property.Compile();

            return Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                                 handler => source.PropertyChanged += handler,
                                 handler => source.PropertyChanged -= handler)
                             .Where(e => string.IsNullOrEmpty(e.EventArgs.PropertyName) || e.EventArgs.PropertyName == name)
                             .Select(_ => getter(source));
        }

        /// <summary>
        /// Emits the name of each property the source reports changed.
        /// </summary>
        public static IObservable<string> OnAnyPropertyChanges<T>(this T source)
            where T : INotifyPropertyChanged
        {
            return Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                                 handler => source.PropertyChanged += handler,
                                 handler => source.PropertyChanged -= handler)
                             .Select(e => e.EventArgs.PropertyName);
        }
    }
}
