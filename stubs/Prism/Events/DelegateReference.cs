// Stand-in for Prism (Prism.Events), written for this project: holds a subscriber's delegate, strongly
// (keepSubscriberReferenceAlive) or through a weak reference to its target, so a collected subscriber drops out.
using System;
using System.Reflection;

namespace Prism.Events
{
    internal sealed class DelegateReference
    {
        private readonly Delegate _strong;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;
        private readonly Type _delegateType;

        public DelegateReference(Delegate @delegate, bool keepReferenceAlive)
        {
            if (@delegate == null) throw new ArgumentNullException(nameof(@delegate));
            // A static method has no target to lose, so it is always held as it is.
            if (keepReferenceAlive || @delegate.Target == null)
            {
                _strong = @delegate;
            }
            else
            {
                _target = new WeakReference(@delegate.Target);
                _method = @delegate.GetMethodInfo();
                _delegateType = @delegate.GetType();
            }
        }

        /// <summary>The delegate, or null once its target has been collected.</summary>
        public Delegate Target
        {
            get
            {
                if (_strong != null) return _strong;
                object target = _target.Target;
                return target == null ? null : _method.CreateDelegate(_delegateType, target);
            }
        }

        public bool Refers(Delegate other)
        {
            if (other == null) return false;
            if (_strong != null) return _strong.Equals(other);
            return ReferenceEquals(_target.Target, other.Target) && _method.Equals(other.GetMethodInfo());
        }
    }
}
