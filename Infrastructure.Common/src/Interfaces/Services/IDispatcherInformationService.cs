/*
 * Holds the logged-in dispatcher's identity, organization, server versions and addresses, and
 * capability flags. Identity and version fields are settable, while the limits and most capability
 * flags are get-only, so only the implementation supplies them.
 */
using Infrastructure.Common.Storage;
using IprsHandler;

namespace Infrastructure.Common.Interfaces.Services
{
    public interface IDispatcherInformationService
    {
        string DispatcherUserDisplayName { get; set; }

        /// <summary>
        /// Nullable while DispatcherUserID is not, so an unset organization reads as null.
        /// </summary>
        int? OrganizationId { get; set; }

        ulong? DispatcherUserAdminRoleId { get; set; }

        string OrganizationName { get; set; }

        string PtxVersion { get; set; }

        string PttServerVersion { get; set; }

        string PrimarySystemIP { get; set; }

        string SecondarySystemIP { get; set; }

        /// <summary>
        /// Held separately from PrimarySystemIP and SecondarySystemIP.
        /// </summary>
        string ActiveSystemIP { get; set; }

        string CryptoKeysVersion { get; set; }

        ulong DispatcherUserID { get; set; }

        int RadioSessionLimit { get; }

        int FencesLimit { get; }

        int MaxStickyPTTDuration { get; }

        bool IsIPRSLoggedIn { get; set; }

        bool CanAmbientListening { get;  }

        bool IsAdmin { get;  }

        bool CanWfm { get; }

        string Mdc2000or5000 { get; set; }

        bool CanSendOrgBroadcast { get; }

        bool CanSendGroupsBroadcast { get; }

        bool IsIPRSSupportPrivileges { get; set; }

        DispatcherPrivilege Privileges { get; set; }

        LogSubject SubjectMask { get; set; }

        RecordingOptions RecordingPrivilege { get; }

        bool HasEncryptionKeys { get; set; }

        /// <summary>
        /// Takes a DispatcherPrivilege value, the same type that Privileges holds.
        /// </summary>
        bool HasPrivilege(DispatcherPrivilege privilege);

        UIOverallState CurrentDispatcherState { get; set; }

        UserProfileStoredDetails StoredDetails { get; set; }

        bool IsLightMdc { get; set; }

        bool ShowWFMUsersOnlyFromContactlist { get; }
        bool HasLW { get; }
    }
}
