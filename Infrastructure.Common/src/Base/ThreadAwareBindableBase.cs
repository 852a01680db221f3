using System;
using System.ComponentModel;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Infrastructure.Common
{
    /// <summary>
    /// Property notification, and helpers that run work on the UI dispatcher (the dispatcher of the
    /// running WPF application). Where no application dispatcher exists the work runs on the calling
    /// thread.
    /// </summary>
    public abstract class ThreadAwareBindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            OnPropertyChanged(GetPropertyName(propertyExpression));
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        protected bool Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        private static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            var body = propertyExpression.Body as MemberExpression
                       ?? (propertyExpression.Body as UnaryExpression)?.Operand as MemberExpression;
            return body?.Member.Name ?? throw new ArgumentException("The expression does not name a property.", nameof(propertyExpression));
        }

        /// <summary>
        /// Runs the action on the UI thread and waits for it; runs it inline when already there.
        /// </summary>
        public static void OnUiThread(Action action)
        {
            var dispatcher = UiDispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.Invoke(DispatcherPriority.Normal, action);
        }

        public static Task OnUiThreadAsync(Action action) => OnOtherThreadAsync(UiDispatcher, action);

        public static Task OnUiThreadAsync(Func<Task> action)
        {
            var dispatcher = UiDispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                return action();
            return dispatcher.InvokeAsync(action).Task.Unwrap();
        }

        /// <summary>
        /// Runs the action on the given dispatcher's thread; the task ends when the action has run.
        /// </summary>
        public static Task OnOtherThreadAsync(Dispatcher dispatcher, Action action)
        {
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
                return Task.CompletedTask;
            }
            return dispatcher.InvokeAsync(action).Task;
        }

        private static Dispatcher UiDispatcher
        {
            get
            {
                try
                {
                    return GetApplicationDispatcher();
                }
                catch (FileNotFoundException)
                {
                    // No WPF presentation assemblies in this host.
                    return null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dispatcher GetApplicationDispatcher() => System.Windows.Application.Current?.Dispatcher;
    }
}
