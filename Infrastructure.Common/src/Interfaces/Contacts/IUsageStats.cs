/*
 * Usage stats: last used time and use count, both settable and change-notifying.
 */
using System;
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Contacts
{
    public interface IUsageStats : INotifyPropertyChanged
    {
        DateTime LastUsed { get; set; }
        int UsedCount { get; set; }
    }
}
