/*
 * Immutable snapshot of the feature flags and four terminate/originate sub-permissions granted to
 * a named resource, all fixed by the constructor. Equality and hashing cover every flag and
 * sub-permission but not Name, so two permissions with identical rights and different names
 * compare equal. Sorting and ToString use only Name.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Proxies.ProxyServices.IXNENIX.Remote;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    /// <summary>
    /// The permission of a Personality resource (group radio or UnitRadio) for a License.
    /// Combining together the overall License permission directly (GTM) and indirectly through any up level Agency GTM and/or organization(s) MS permissions
    /// </summary>
    internal class IxnenixLicensePermission : BaseViewModel, IIxnenixLicensePermission, IEquatable<IIxnenixLicensePermission>, IComparable
    {
        /// <summary>
        /// Each of the four request arguments is copied into a new
        /// IxnenixLicenseTerminateAndOriginatePermission, whose constructor reads its fields, so
        /// none of them may be null; name may be null.
        /// </summary>
        public IxnenixLicensePermission(string name, bool radio, bool startOffNet, bool gps, bool sos, bool priorityCall, bool dispatcher, LicenseTerminateAndOriginatePermissionRequest im, LicenseTerminateAndOriginatePermissionRequest Private, LicenseTerminateAndOriginatePermissionRequest adHoc, LicenseTerminateAndOriginatePermissionRequest conference)
        {
            Name = name;
            Radio = radio;
            StartOffNet = startOffNet;
            Gps = gps;
            Sos = sos;
            PriorityCall = priorityCall;
            Dispatcher = dispatcher;
            Im = new IxnenixLicenseTerminateAndOriginatePermission(im);
            this.Private = new IxnenixLicenseTerminateAndOriginatePermission(Private);
            AdHoc = new IxnenixLicenseTerminateAndOriginatePermission(adHoc);
            Conference = new IxnenixLicenseTerminateAndOriginatePermission(conference);
        }

        public string Name { get; }
        public bool Radio { get; }
        public bool StartOffNet { get; }
        public bool Gps { get; }
        public bool Sos { get; }
        public bool Dispatcher { get; }
        public bool PriorityCall { get; }

        public IIxnenixLicenseTerminateAndOriginatePermission Im { get; }
        public IIxnenixLicenseTerminateAndOriginatePermission Private { get; }
        public IIxnenixLicenseTerminateAndOriginatePermission AdHoc { get; }
        public IIxnenixLicenseTerminateAndOriginatePermission Conference { get; }

        public override string ToString()
        {
            // A null Name displays as an empty string rather than null.
            return Name ?? "";
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so a subclass or another implementation of the
            // interface never equals this through the object overload, though the typed overload
            // below accepts any IIxnenixLicensePermission.
            if (obj.GetType() != GetType()) return false;
            return Equals((IIxnenixLicensePermission)obj);
        }

        public bool Equals(IIxnenixLicensePermission other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Sub-permissions are compared with static object.Equals, which treats two nulls as
            // equal and otherwise defers to the nested type's Equals(object).
            return Radio == other.Radio && StartOffNet == other.StartOffNet && Gps == other.Gps && Sos == other.Sos && Dispatcher == other.Dispatcher && PriorityCall == other.PriorityCall && Equals(Im, other.Im) && Equals(Private, other.Private) && Equals(AdHoc, other.AdHoc) && Equals(Conference, other.Conference);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same members as Equals, so equal instances hash alike. Each step
                // multiplies by 397 and XORs the next value, wrapping on overflow. For example,
                // with only Radio true the running value goes 1, then 397, then 157609, before the
                // later steps.
                var hashCode = 0;
                hashCode = (hashCode * 397) ^ Radio.GetHashCode();
                hashCode = (hashCode * 397) ^ StartOffNet.GetHashCode();
                hashCode = (hashCode * 397) ^ Gps.GetHashCode();
                hashCode = (hashCode * 397) ^ Sos.GetHashCode();
                hashCode = (hashCode * 397) ^ Dispatcher.GetHashCode();
                hashCode = (hashCode * 397) ^ PriorityCall.GetHashCode();
                hashCode = (hashCode * 397) ^ (Im?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (Private?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (AdHoc?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (Conference?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
        public int CompareTo(object obj2)
        {
            // Only an IIxnenixGroup argument contributes a name. Anything else compares Name with
            // null, which string.Compare orders first, giving a positive result unless Name is
            // also null. Case is ignored.
            var g = obj2 as IIxnenixGroup;
            return string.Compare(Name, g?.Name, StringComparison.OrdinalIgnoreCase);
        }

        public static bool operator ==(IxnenixLicensePermission left, IxnenixLicensePermission right)
        {
            // Static object.Equals returns true when both are null and false when only one is;
            // otherwise it calls the overridden Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(IxnenixLicensePermission left, IxnenixLicensePermission right)
        {
            return !Equals(left, right);
        }
    }
}
