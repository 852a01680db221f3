/*
 * Usage statistics for one group, keyed by the group ID as a long. Changing Id raises a change
 * notification; assigning an equal value does not.
 */
namespace Infrastructure.Persistence
{
    public class GroupStats : StatsBase
    {
        private long _id;

       /// <summary>
       /// GroupID
       /// </summary>
        public long Id { get { return _id; }
            set
            {
                if (_id == value)
                    return;
                _id = value; OnPropertyChanged(nameof(Id)); }
        }

        public GroupStats()
        { }

        internal GroupStats(long id)
        {
            Id = id;
        }
    }
}
