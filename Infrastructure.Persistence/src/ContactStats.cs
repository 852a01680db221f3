/*
 * Usage statistics for one contact, keyed by the contact ID held as a string. Setting Id raises a
 * change notification only when the value actually differs.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Contacts;
using LiteDB;

namespace Infrastructure.Persistence
{
    public class ContactStats : StatsBase
    {
        private string _id;

        /// <summary>
        /// ContactID
        /// </summary>
        public string Id { get { return _id; }
            set
            {
                if (string.Equals(_id, value))
                    return;
                _id = value; OnPropertyChanged(nameof(Id)); }
        }

        public ContactStats()
        { }

        /// <summary>
        /// Used when storage holds no record for the contact yet.
        /// </summary>
        internal ContactStats(string id)
        {
            Id = id;
        }
    }
}
