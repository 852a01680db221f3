using System;
using System.Threading;
using System.Threading.Tasks;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Lets the receivers of an event hold up the sender: each takes a deferral and disposes it
    /// when its work is done; WaitAsync ends when every deferral is released or the time is up.
    /// </summary>
    public class DeferralSource
    {
        private readonly object _sync = new object();
        private readonly TaskCompletionSource<bool> _released = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        private int _count;

        public IDisposable GetDeferral(string name)
        {
            lock (_sync)
            {
                _count++;
            }
            LoggerHelper.Debug($"deferral taken by {name}", nameof(GetDeferral));
            return new Deferral(this, name);
        }

        public bool IsDeferred()
        {
            lock (_sync)
            {
                return _count > 0;
            }
        }

        /// <summary>
        /// Ends when no deferral is held any more, or when the timeout has passed.
        /// </summary>
        public async Task WaitAsync(TimeSpan timeout)
        {
            if (!IsDeferred())
                return;

            using (var cts = new CancellationTokenSource())
            {
                var first = await Task.WhenAny(_released.Task, Task.Delay(timeout, cts.Token)).ConfigureAwait(false);
                cts.Cancel();
                if (first != _released.Task)
                    LoggerHelper.Warn("deferrals still held after the timeout", nameof(WaitAsync));
            }
        }

        private void Release(string name)
        {
            bool last;
            lock (_sync)
            {
                last = --_count == 0;
            }
            LoggerHelper.Debug($"deferral released by {name}", nameof(Release));
            if (last)
                _released.TrySetResult(true);
        }

        private sealed class Deferral : IDisposable
        {
            private DeferralSource _source;
            private readonly string _name;

            public Deferral(DeferralSource source, string name)
            {
                _source = source;
                _name = name;
            }

            public void Dispose() => Interlocked.Exchange(ref _source, null)?.Release(_name);
        }
    }
}
