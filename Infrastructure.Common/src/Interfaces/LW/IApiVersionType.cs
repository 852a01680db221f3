/*
 * Holds a server version string with remarks and the time and user that created the record.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IApiVersionType
    {
        object Id { get; set; }

        string ServerVersion { get; set; }

        string Remarks { get; set; }

        System.DateTimeOffset? CreatedAt { get; set; }

        string CreatedBy { get; set; }

        LoneWorkerUserType CreatedUser { get; set; }
    }
}
