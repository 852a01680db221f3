/*
 * Tracks when an item was last used and how many times, for binding. Each setter raises
 * PropertyChanged only when its value actually changes.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Contacts;

namespace BusinessModules.ContactsModule.Objects
{
    public class UsageState : BaseViewModel, IUsageStats
    {
        private DateTime _lastUsed;
        private int _usedCount;

        public DateTime LastUsed
        {
            get => _lastUsed;
            set
            {
                // DateTime.Equals compares ticks only. Two instants with equal ticks but a
                // different Kind therefore count as unchanged, and no notification is raised.
                if (DateTime.Equals(_lastUsed, value))
                {
                    return;
                }

                _lastUsed = value;
                OnPropertyChanged(nameof(LastUsed));
            }
        }

        public int UsedCount
        {
            get => _usedCount;
            set
            {
                // Reassigning the same count does nothing, so callers must set a new value, such
                // as UsedCount + 1, to notify.
                if (_usedCount == value)
                {
                    return;
                }

                _usedCount = value;
                OnPropertyChanged(nameof(UsedCount));
            }
        }
    }
}
