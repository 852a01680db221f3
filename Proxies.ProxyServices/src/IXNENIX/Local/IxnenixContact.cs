/*
 * Turns a remote subscriber response into a bindable contact model whose property setters raise
 * change notifications only when a value really changes, and turns an organization response into a
 * read-only pair of Id and name. The contact constructor copies and converts the response fields
 * through those setters, and runtime fields are copied only when the response carries them. The
 * derived IsAndroid flag depends on ClientType and OsType, so both setters also announce it.
 * Contacts sort by a fixed client-type rank, then by numeric client version, then by name.
 */
using System;
using System.ComponentModel;
using IprsHandler;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Services;
using Newtonsoft.Json;
using Prism.Mvvm;
using Remote = Proxies.ProxyServices.IXNENIX.Remote;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    /// <summary>
    /// A contact is equal to any IIxnenixContact with the same Id and hashes by Id alone, so name,
    /// number or state changes never alter its identity in sets or dictionaries.
    /// </summary>
    public class IxnenixContact : BindableBase, IIxnenixContact, IComparable
    {
        #region Constructors

        /// <summary>
        /// Identity comes from one of two sources. Without a contactUserId, Id is parsed from
        /// raw.Id; with one, both Id and PhoneNumber come from contactUserId. Every value is
        /// assigned through the public setters, so each assignment that changes a value raises
        /// PropertyChanged during construction.
        /// </summary>
        internal IxnenixContact(Remote.SubscriberResponse raw)
        {
            // Example: contactUserId null, raw.Id "42" and PhoneNumber null give Id 42 and
            // PhoneNumber "42".
            if (raw.contactUserId == null)
            {
                Id = ulong.Parse(raw.Id);
                // A missing phone number falls back to the same text that produced the Id.
                PhoneNumber = raw.PhoneNumber ?? raw.Id;
            }
            else
            {
                PhoneNumber = raw.contactUserId;
                // ulong.Parse throws if the text is null, not numeric, negative or larger than
                // ulong allows, so construction fails for such input.
                Id = ulong.Parse(PhoneNumber);
            }

            Name = raw.Name;
            OrganizationId = raw.OrganizationId;
            Password = raw.Password;
            // The null-conditional call leaves a missing time as null; a present time is converted
            // to local time before it is stored.
            CreationTime = raw.CreationTime?.ToLocalTime();
            Sip = raw.Sip;
            Email = raw.Email;
            ClientIsMicMuted = raw.ClientIsMicMuted;
            // License stays null when the response has none, so readers of License must handle
            // null.
            if (raw.License != null)
            {
                License = new IxnenixLicenseViewModel(raw.License);
            }
            AdminRoleId = raw.AdminRoleId;
            // TryParse turns null, empty or non-numeric text into null instead of throwing: "7"
            // gives 7, "abc" gives null.
            PrimarySiteId = ulong.TryParse(raw.PrimarySiteId, out ulong primarySiteIdTemp) ? primarySiteIdTemp : (ulong?)null;
            SecondarySiteId = ulong.TryParse(raw.SecondarySiteId, out ulong secondarySiteIdTemp) ? secondarySiteIdTemp : (ulong?)null;

            Remote.RuntimeResponse runtimeTemp = raw.Runtime;
            // Without runtime data the contact keeps the defaults: ClientType Client and
            // default State, OsType, version and registration time.
            if (runtimeTemp == null)
            {
                return;
            }

            ClientVersion = runtimeTemp.ClientVersion;
            State = runtimeTemp.State;
            LastRegistrationTime = runtimeTemp.LastRegistrationTime?.ToLocalTime();
            // Unknown is mapped to Client, so ClientType is never Unknown after
            // construction from a response with runtime data.
            ClientType = runtimeTemp.ClientType == ClientType.Unknown ? ClientType.Client : runtimeTemp.ClientType;
            OsType = runtimeTemp.OsType;
        }

        #endregion


        #region Public Properties
        private ulong _id;
        /// <summary>
        /// Equals and GetHashCode depend only on Id, so changing Id while the contact sits in a
        /// hash set or dictionary makes it unreachable under its old hash.
        /// </summary>
        public ulong Id
        {
            get => _id;
            set
            {
                // Every setter in this class returns early on an equal value, so listeners see a
                // notification only for a real change.
                if (_id == value)
                {
                    return;
                }

                _id = value;
                OnPropertyChanged();
            }
        }

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                // string.Equals is ordinal and case-sensitive, so "Ann" to "ann" counts as a
                // change; null equals null.
                if (string.Equals(_name, value))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Get-only, so it is fixed at construction and raises no notifications.
        /// </summary>
        public int OrganizationId { get; }

        private string _phoneNumber;
        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                if (string.Equals(_phoneNumber, value))
                {
                    return;
                }

                _phoneNumber = value;
                OnPropertyChanged();
            }
        }

        private IIxnenixLicenseViewModel _licenseType = null;
        public IIxnenixLicenseViewModel License
        {
            get => _licenseType;
            set
            {
                // The static object.Equals first treats two nulls as equal, then calls the Equals
                // of the current license, so a replacement that compares equal raises no
                // notification.
                if (Equals(_licenseType, value))
                {
                    return;
                }

                _licenseType = value;
                OnPropertyChanged(nameof(License));
            }
        }

        private ulong? _adminRoleId = null;
        public ulong? AdminRoleId
        {
            get => _adminRoleId;
            set
            {
                // Boxed nullable comparison: null equals null, and 5 equals 5 no matter how it was
                // produced.
                if (Equals(_adminRoleId, value))
                {
                    return;
                }

                _adminRoleId = value;
                OnPropertyChanged();
            }
        }

        private ulong? _primarySiteId = null;
        public ulong? PrimarySiteId
        {
            get => _primarySiteId;
            set
            {
                if (Equals(_primarySiteId, value))
                {
                    return;
                }

                _primarySiteId = value;
                OnPropertyChanged();
            }
        }

        private ulong? _secondarySiteId = null;
        public ulong? SecondarySiteId
        {
            get => _secondarySiteId;
            set
            {
                if (Equals(_secondarySiteId, value))
                {
                    return;
                }

                _secondarySiteId = value;
                OnPropertyChanged();
            }
        }

        private int? _clientIsMicMuted;
        public int? ClientIsMicMuted
        {
            get => _clientIsMicMuted;
            set
            {
                if (Equals(_clientIsMicMuted, value))
                {
                    return;
                }

                _clientIsMicMuted = value;
                OnPropertyChanged();
            }
        }

        private string _password;
        public string Password
        {
            get => _password;
            set
            {
                if (string.Equals(_password, value))
                {
                    return;
                }

                _password = value;
                OnPropertyChanged();
            }
        }

        private DateTime? _creationTime;
        public DateTime? CreationTime
        {
            get => _creationTime;
            set
            {
                if (Equals(_creationTime, value))
                {
                    return;
                }

                _creationTime = value;
                OnPropertyChanged();
            }
        }

        private string _sip;
        public string Sip
        {
            get => _sip;
            set
            {
                if (string.Equals(_sip, value))
                {
                    return;
                }

                _sip = value;
                OnPropertyChanged();
            }
        }

        private string _email;
        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value))
                {
                    return;
                }

                _email = value;
                OnPropertyChanged();
            }
        }

        private string _clientVersion;
        public string ClientVersion
        {
            get => _clientVersion;
            set
            {
                if (string.Equals(_clientVersion, value))
                {
                    return;
                }

                _clientVersion = value;
                OnPropertyChanged();
            }
        }

        private DateTime? _lastRegistrationTime;
        public DateTime? LastRegistrationTime
        {
            get => _lastRegistrationTime;
            set
            {
                if (Equals(_lastRegistrationTime, value))
                {
                    return;
                }

                _lastRegistrationTime = value;
                OnPropertyChanged();
            }
        }

        private UserState _state;
        public UserState State
        {
            get => _state;
            set
            {
                if (_state == value)
                {
                    return;
                }

                _state = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts as Client, which is the value a contact keeps when the response has no runtime
        /// data.
        /// </summary>
        private ClientType _clientType = ClientType.Client;
        public ClientType ClientType
        {
            get => _clientType;
            set
            {
                if (_clientType == value)
                {
                    return;
                }

                _clientType = value;
                // IsAndroid depends on this value, so bindings to it must be told as well.
                OnPropertyChanged(nameof(IsAndroid));
                OnPropertyChanged();
            }
        }

        private OsType _osType;
        public OsType OsType
        {
            get => _osType;
            set
            {
                if (_osType == value)
                {
                    return;
                }

                _osType = value;
                // IsAndroid also reads OsType, so it is refreshed here too.
                OnPropertyChanged(nameof(IsAndroid));

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Either signal is enough: ClientType Client with OsType Android still gives true.
        /// </summary>
        public bool IsAndroid => ClientType == ClientType.Android || OsType == OsType.Android;

        #endregion

        /// <summary>
        /// Orders by client-type rank first, then by parsed client version, then by ordinal name. A
        /// null other returns 1, so null sorts before any contact.
        /// </summary>
        public int CompareTo(IIxnenixContact other)
        {
            if (other == null)
            {
                return 1;
            }

            // The rank runs PC, PCClient, LinuxSDK, Android, IOS, Dummy, Screenless, NonGoogle,
            // Google, WindowsSDK, MDC1000, LightDispatcher, and the first type in this order that
            // matches either side decides. Example: PC against Android returns -1. If the types
            // differ and neither is in this order, the chain falls through and version and name
            // decide.
            if (ClientType != other.ClientType)
            {
                if (ClientType == ClientType.PC)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.PC)
                {
                    return 1;
                }
                else if (ClientType == ClientType.PCClient)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.PCClient)
                {
                    return 1;
                }
                else if (ClientType == ClientType.LinuxSDK)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.LinuxSDK)
                {
                    return 1;
                }
                else if (ClientType == ClientType.Android)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.Android)
                {
                    return 1;
                }
                else if (ClientType == ClientType.IOS)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.IOS)
                {
                    return 1;
                }
                else if (ClientType == ClientType.IOS)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.IOS)
                {
                    return 1;
                }
                else if (ClientType == ClientType.IOS)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.IOS)
                {
                    return 1;
                }
                else if (ClientType == ClientType.IOS)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.IOS)
                {
                    return 1;
                }
                else if (ClientType == ClientType.IOS)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.IOS)
                {
                    return 1;
                }
                else if (ClientType == ClientType.Dummy)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.Dummy)
                {
                    return 1;
                }
                else if (ClientType == ClientType.Screenless)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.Screenless)
                {
                    return 1;
                }
                else if (ClientType == ClientType.NonGoogle)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.NonGoogle)
                {
                    return 1;
                }
                else if (ClientType == ClientType.IOS)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.IOS)
                {
                    return 1;
                }
                else if (ClientType == ClientType.IOS)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.IOS)
                {
                    return 1;
                }
                else if (ClientType == ClientType.Google)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.Google)
                {
                    return 1;
                }
                else if (ClientType == ClientType.WindowsSDK)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.WindowsSDK)
                {
                    return 1;
                }
                else if (ClientType == ClientType.MDC1000)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.MDC1000)
                {
                    return 1;
                }
                else if (ClientType == ClientType.LightDispatcher)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.LightDispatcher)
                {
                    return 1;
                }
                else if (ClientType == ClientType.LinuxSDK)
                {
                    return -1;
                }
                else if (other.ClientType == ClientType.LinuxSDK)
                {
                    return 1;
                }
            }

            // If neither has a client version, they are ordered by name.
            if (string.IsNullOrEmpty(ClientVersion) && string.IsNullOrEmpty(other.ClientVersion))
            {
                return string.Compare(Name, other.Name, StringComparison.Ordinal);
            }

            // A contact without a client version sorts after one that has it.
            if (string.IsNullOrEmpty(ClientVersion))
            {
                return 1;
            }

            // A contact with a client version sorts before one that has none.
            if (string.IsNullOrEmpty(other.ClientVersion))
            {
                return -1;
            }

            Version first = new Version(ClientVersion);
            Version second = new Version(other.ClientVersion);
            // Version compares part by part as numbers, so "1.10" is above "1.9", where a string
            // comparison would put it below. Unset parts count as lower than zero, so "2.0" sorts
            // before "2.0.0".
            int result = first.CompareTo(second);
            if (result != 0)
            {
                return result;
            }

            // Equal versions fall back to an ordinal name comparison, where "B" (66) sorts before
            // "b" (98). A null Name sorts before any non-null name.
            return string.Compare(Name, other.Name, StringComparison.Ordinal);
        }

        /// <summary>
        /// Any object that is not an IxnenixContact, including other IIxnenixContact types, is treated as
        /// null and sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as IxnenixContact);
        }

        /// <summary>
        /// Equality matches any IIxnenixContact with the same Id, not only IxnenixContact; null or an
        /// unrelated type compares with a null Id and is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Id.Equals((obj as IIxnenixContact)?.Id);
        }

        public override int GetHashCode()
        {
            // This matches Equals, which also uses only Id, so contacts with equal Ids land in the
            // same hash bucket and are treated as one key.
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            // Example output: "42 Name: Desk PhoneNumber: 42". Null fields appear as empty text.
            return string.Format("{0} Name: {1} PhoneNumber: {2}", Id, Name, PhoneNumber);
        }
    }


    /// <summary>
    /// Both values are set once from the response and never change, and this type defines no
    /// equality of its own, so two instances with the same Id are still different objects.
    /// </summary>
    public class IxnenixOrganization : IIxnenixOrganization
    {
        public int Id { get; }
        public string Name { get; }

        /// <summary>
        /// Copies the remote Id and Name exactly as they arrive, with no parsing or null fallback,
        /// so a null name stays null.
        /// </summary>
        internal IxnenixOrganization(Remote.OrganizationResponse raw)
        {
            Id = raw.Id;
            Name = raw.Name;
        }
    }
}
