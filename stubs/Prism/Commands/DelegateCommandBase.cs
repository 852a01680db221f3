// Stand-in for Prism (Prism.Commands), written for this project: the ICommand plumbing shared by
// DelegateCommand and DelegateCommand<T>.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    public abstract class DelegateCommandBase : ICommand
    {
        // CanExecuteChanged is raised on the context the command was made on (the UI thread for view models).
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        public event EventHandler CanExecuteChanged;

        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);

        void ICommand.Execute(object parameter) => Execute(parameter);

        protected abstract bool CanExecute(object parameter);

        protected abstract void Execute(object parameter);

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler == null) return;
            if (_synchronizationContext != null && _synchronizationContext != SynchronizationContext.Current)
                _synchronizationContext.Post(_ => handler(this, EventArgs.Empty), null);
            else
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises CanExecuteChanged whenever the property the expression names changes. Each link of a
        /// chain (() => A.B.Count) is watched, so replacing A or B re-hooks the rest.
        /// </summary>
        protected void ObservesPropertyInternal<T>(Expression<Func<T>> propertyExpression)
        {
            PropertyObserver.Observe(propertyExpression.Body, RaiseCanExecuteChanged);
        }
    }

    internal static class PropertyObserver
    {
        public static void Observe(Expression body, Action onChanged)
        {
            var chain = new System.Collections.Generic.List<MemberExpression>();
            Expression e = body;
            while (e is MemberExpression member)
            {
                chain.Insert(0, member);
                e = member.Expression;
            }
            if (chain.Count == 0 || !(e is ConstantExpression root))
                throw new NotSupportedException("ObservesProperty takes a property chain such as () => Name or () => Items.Count.");
            Hook(root.Value, chain, 0, onChanged);
        }

        // Watches chain[index] on owner; when it changes, the links after it are hooked again on the new value.
        private static void Hook(object owner, System.Collections.Generic.List<MemberExpression> chain, int index, Action onChanged)
        {
            // The first link off the closure is a captured field (the view model itself): step through it.
            MemberExpression link = chain[index];
            if (index == 0 && link.Member is System.Reflection.FieldInfo closureField)
            {
                if (chain.Count == 1) return;
                Hook(closureField.GetValue(owner), chain, 1, onChanged);
                return;
            }
            if (owner == null) return;

            Action unhookNext = null;
            void HookNext()
            {
                unhookNext?.Invoke();
                unhookNext = null;
                if (index + 1 < chain.Count)
                {
                    object next = GetValue(owner, link);
                    unhookNext = HookAndReturnUnhook(next, chain, index + 1, onChanged);
                }
            }

            if (owner is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged += (s, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == link.Member.Name)
                    {
                        HookNext();
                        onChanged();
                    }
                };
            }
            HookNext();
        }

        private static Action HookAndReturnUnhook(object owner, System.Collections.Generic.List<MemberExpression> chain, int index, Action onChanged)
        {
            if (owner == null) return null;
            bool live = true;
            Hook(owner, chain, index, () => { if (live) onChanged(); });
            return () => live = false;
        }

        private static object GetValue(object owner, MemberExpression link) =>
            link.Member is System.Reflection.PropertyInfo p ? p.GetValue(owner)
            : ((System.Reflection.FieldInfo)link.Member).GetValue(owner);
    }
}
