/*
 * Usage counters shared by contact and group statistics: when each was last used and how often.
 * Each setter raises a property change notification only when the new value differs from the
 * stored one.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Contacts;
using LiteDB;

namespace Infrastructure.Persistence
{
    public class StatsBase : BaseViewModel, IUsageStats
    {
        private DateTime _lastUsed;
        private int _usedCount;

        public DateTime LastUsed
        {
            get { return _lastUsed; }
            set
            {
                if (_lastUsed.Equals(value))
                    return;
                _lastUsed = value; OnPropertyChanged(nameof(LastUsed)); }
        }

        public int UsedCount
        {
            get { return _usedCount; }
            set
            {
                if (_usedCount == value)
                    return;
                _usedCount = value; OnPropertyChanged(nameof(UsedCount)); }
        }
    }
}
