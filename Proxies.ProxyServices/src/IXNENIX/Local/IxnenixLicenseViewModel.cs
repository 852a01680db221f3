/*
 * Wraps a license template's name and its permission set for display. It is built either from a
 * server response, whose feature flags go into a new permission object, or from a ready name and
 * permission. Instances are compared and sorted by template name, and equality falls back to
 * permission identity when a name is missing.
 */
using System;
using IprsHandler;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Proxies.ProxyServices.IXNENIX.Remote;

namespace Proxies.ProxyServices.IXNENIX.Local
{
    public class IxnenixLicenseViewModel : BaseViewModel, IIxnenixLicenseViewModel
    {
        /// <summary>
        /// Internal, so only code in this assembly can build a model from a raw response.
        /// </summary>
        internal IxnenixLicenseViewModel(LicenseTemplateResponse raw) 
        {
            TemplateName = raw.TemplateName;
            Permission =  new IxnenixLicensePermission(
                raw.TemplateName,
                raw.Radio,
                raw.StartOffNet,
                raw.Gps,
                raw.Sos,
                raw.PriorityCall,
                raw.Dispatcher,
                raw.Im,
                raw.Private,
                raw.AdHoc,
                raw.Conference);
        }


        public IxnenixLicenseViewModel(string templateName, IIxnenixLicensePermission permission)
        {
            TemplateName = templateName;
            Permission = permission;
        }

        public string TemplateName { get; }

        public IIxnenixLicensePermission Permission { get; }

        #region IEquatable Overrides

        public bool Equals(IIxnenixLicenseViewModel other)
        {
            if (other == null) { return false; }
            if (ReferenceEquals(this, other)) { return true; }

            // When either side lacks a name, equality depends on both holding the very same
            // permission object, so two unnamed models with separate but identical permissions are
            // unequal.
            if (TemplateName == null || other.TemplateName == null) { return ReferenceEquals(Permission, other.Permission); }

            // Ordinal and case-sensitive, while CompareTo ignores case: "Basic" and "basic" are
            // unequal yet compare as 0.
            return string.Equals(TemplateName, other.TemplateName);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            // Requires the exact runtime type, so another IIxnenixLicenseViewModel implementation
            // is never equal here.
            if (obj.GetType() != GetType()) { return false; }
            return Equals((IIxnenixLicenseViewModel) obj);
        }

        /// <summary>
        /// Hashes the name, as equality compares names; without a name, hashes the permission.
        /// </summary>
        public override int GetHashCode()
        {
            return TemplateName != null ? TemplateName.GetHashCode() : Permission.GetHashCode();
        }

        #endregion

        #region IComparable Interface

        public int CompareTo(object obj2)
        {
            // A non-license argument yields a null name, which sorts this named instance after it.
            return string.Compare(TemplateName, (obj2 as IIxnenixLicenseViewModel)?.TemplateName, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

    }
}
