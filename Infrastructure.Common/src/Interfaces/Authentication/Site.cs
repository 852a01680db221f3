using System;

namespace Infrastructure.Common.Interfaces.Authentication
{
    /// <summary>
    /// A site the dispatcher can sign in to: its name and the addresses of its push-to-talk,
    /// archive and IXNENIX REST servers. Two sites with the same name and addresses are equal.
    /// </summary>
    public class Site
    {
        public Site()
        {
        }

        public Site(string name, string pttServer, string archiveServer, string ixnenixRestApi, bool isPrivateSite)
        {
            Name = name;
            PTTServer = pttServer;
            ArchiveServer = archiveServer;
            IXNENIXRestAPI = ixnenixRestApi;
            IsPrivateSite = isPrivateSite;
        }

        /// <summary>
        /// The store's key (_id) of a private site; LiteDB fills it on the first save.
        /// </summary>
        public LiteDB.ObjectId Id { get; set; }
        public string Name { get; set; }
        public string PTTServer { get; set; }
        public string ArchiveServer { get; set; }
        public string IXNENIXRestAPI { get; set; }
        public bool IsPrivateSite { get; set; }

        public override bool Equals(object obj) =>
            obj is Site other && other.Name == Name && other.PTTServer == PTTServer && other.ArchiveServer == ArchiveServer &&
            other.IXNENIXRestAPI == IXNENIXRestAPI && other.IsPrivateSite == IsPrivateSite;

        public override int GetHashCode() => (Name ?? string.Empty).GetHashCode() ^ (PTTServer ?? string.Empty).GetHashCode();

        public override string ToString() => Name;
    }
}
