/*
 * Immutable pair of Terminate and Originate flags copied from a request object, with value
 * equality and a hash built from both flags, so instances can be compared or used as keys.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Proxies.ProxyServices.IXNENIX.Remote;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    /// <summary>
    /// The combined terminate and/or originate permission of a Personality resource (group radio or UnitRadio) for a License.
    /// Combining together the overall License permission directly (GTM) and indirectly through any up level Agency GTM and/or organization(s) MS permissions
    /// </summary>
    internal class IxnenixLicenseTerminateAndOriginatePermission : BaseViewModel, IIxnenixLicenseTerminateAndOriginatePermission,
        IEquatable<IxnenixLicenseTerminateAndOriginatePermission>
    {
        /// <summary>
        /// raw must not be null; its two flags are copied once, so later changes to raw do not
        /// affect this instance.
        /// </summary>
        public IxnenixLicenseTerminateAndOriginatePermission(LicenseTerminateAndOriginatePermissionRequest raw)
        {
            Terminate = raw.Terminate;
            Originate = raw.Originate;
        }

        public bool Terminate { get; }
        public bool Originate { get; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so a subclass never compares equal through
            // this overload.
            if (obj.GetType() != GetType()) return false;
            return Equals((IxnenixLicenseTerminateAndOriginatePermission)obj);
        }

        public bool Equals(IxnenixLicenseTerminateAndOriginatePermission other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Terminate == other.Terminate && Originate == other.Originate;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Boolean hashes are 0 or 1, so the four combinations get distinct values:
                // Terminate only gives 397, Originate only gives 1, both give 396 and neither
                // gives 0.
                return (Terminate.GetHashCode() * 397) ^ Originate.GetHashCode();
            }
        }

        public static bool operator ==(IxnenixLicenseTerminateAndOriginatePermission left, IxnenixLicenseTerminateAndOriginatePermission right)
        {
            // Two nulls are equal and one null is unequal; otherwise the Equals(object) override
            // decides.
            return Equals(left, right);
        }

        public static bool operator !=(IxnenixLicenseTerminateAndOriginatePermission left, IxnenixLicenseTerminateAndOriginatePermission right)
        {
            return !Equals(left, right);
        }
    }
}
