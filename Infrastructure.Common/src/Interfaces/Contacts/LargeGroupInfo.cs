/*
 * Holds two group member counts that are fixed by the constructor. Neither property has a setter,
 * so BindableBase never raises a change for them.
 */
using Prism.Mvvm;

namespace Infrastructure.Common.Interfaces.Contacts
{
    public class LargeGroupInfo : BindableBase
    {
        public int PresenceCount { get; }
        public int JoinedCount { get; }

        /// <summary>
        /// totalUsers becomes PresenceCount and activeUsers becomes JoinedCount.
        /// </summary>
        public LargeGroupInfo(int totalUsers, int activeUsers)
        {
            this.PresenceCount = totalUsers;
            this.JoinedCount = activeUsers;
        }
    }
}
