/*
 * Single stored record holding the messages database schema version.
 */
namespace Infrastructure.Persistence
{
    internal class DbVersion
    {
        public int Id { get; set; }
        public int Version { get; set; }
    }
}
