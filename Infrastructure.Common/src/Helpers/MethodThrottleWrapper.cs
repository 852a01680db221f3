using System;
using System.Threading;
using System.Threading.Tasks;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Gathers calls: the first Call starts the interval, further calls within it are merged, and
    /// the method runs once at the end of the interval (on the UI thread when asked).
    /// </summary>
    public class MethodThrottleWrapper
    {
        private readonly Action _method;
        private readonly TimeSpan _interval;
        private readonly bool _onUiThread;
        private int _pending;

        public MethodThrottleWrapper(Action method, TimeSpan interval, bool onUiThread = false)
        {
            _method = method;
            _interval = interval;
            _onUiThread = onUiThread;
        }

        public void Call()
        {
            if (Interlocked.Exchange(ref _pending, 1) == 1)
                return;

            Task.Delay(_interval).ContinueWith(_ =>
            {
                Interlocked.Exchange(ref _pending, 0);
                try
                {
                    if (_onUiThread)
                        ThreadAwareBindableBase.OnUiThread(_method);
                    else
                        _method();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex, nameof(Call));
                }
            }, TaskScheduler.Default);
        }
    }
}
