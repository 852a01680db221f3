/*
 * Detects a silent peer with one timer: after the keep-alive delay with no Notify it fires the
 * keep-alive callback, and if a further timeout period passes still without Notify it disposes the
 * timer and fires the timeout callback. Callbacks run on thread-pool threads. Start must be called
 * before Notify.
 */
using System;
using System.Threading;

namespace Infrastructure.Common.Helpers
{
    public class Watchdog : IDisposable
    {
        private readonly TimeSpan       _keepAlive;
        private readonly TimeSpan       _timeout;
        private readonly Action         _keepAliveCallback;
        private readonly Action         _timeoutCallback;
        private          bool           _keepAliveSent;
        private          Timer          _timer;

        public Watchdog(TimeSpan keepAlive, TimeSpan timeout, Action keepAliveCallback, Action timeoutCallback)
        {
            _keepAlive        = keepAlive;
            _timeout          = timeout;
            _keepAliveCallback = keepAliveCallback;
            _timeoutCallback   = timeoutCallback;
        }

        public void Start()
        {
            // Due time is the keep-alive delay and the period is the timeout, e.g. 5 s and 10 s
            // give a keep-alive at 5 s and a timeout at 15 s.
            _timer = new Timer(Callback, null, _keepAlive, _timeout);
        }

        public void Notify()
        {
            // Clearing the flag and rescheduling restarts the whole cycle from the keep-alive
            // delay.
            _keepAliveSent = false;
            try
            {
                _timer.Change(_keepAlive, _timeout);
            }
            catch(ObjectDisposedException)
            {
                // The watchdog has already timed out or been disposed.
            }
        }

        private void Callback(object state)
        {
            if(!_keepAliveSent)
            {
                LoggerHelper.Debug("Watchdog: Keep Alive", nameof(Callback));
                _keepAliveSent = true;
                _keepAliveCallback?.Invoke();
            }
            else
            {
                LoggerHelper.Debug("Watchdog: Timeout", nameof(Callback));
                // After a timeout the timer is disposed, so later Notify calls do nothing until
                // Start creates a new one.
                _timer.Dispose();
                _timeoutCallback?.Invoke();
            }
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
