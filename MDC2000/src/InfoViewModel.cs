/*
 * Gathers connection, version and user details for an information dialog from the dispatcher,
 * archive, WFM, LW, IXNENIX and PTX services. The constructor reads each service once and turns
 * each server entry into either its address or a localized connection-failed message with the
 * service error appended. It then starts an asynchronous lookup whose results reach the view
 * through property-change notifications. DispatchInfo is shared state: several computed properties
 * read from it, and the asynchronous lookup may write the organization name back into it for later
 * readers.
 */
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MDC2000
{
    /// <summary>
    /// View model for the info dialog; almost every value is read once in the constructor, and only
    /// the user details from IXNENIX arrive later through change notifications.
    /// </summary>
    public class InfoViewModel : BindableBase
    {
        /// <summary>
        /// bind to the dispatchInformationService
        /// </summary>
        private IDispatcherInformationService _dispatchInfo;
        /// <summary>
        /// CryptoKeysVersion, CanWfm and HasLW are computed from this service, so replacing it
        /// raises their notifications along with its own; assigning the same instance again does
        /// nothing.
        /// </summary>
        public IDispatcherInformationService DispatchInfo
        {
            get { return _dispatchInfo; }
            set
            {
                if (Equals(_dispatchInfo, value))
                {
                    return;
                }

                _dispatchInfo = value;
                OnPropertyChanged(() => CryptoKeysVersion);
                OnPropertyChanged(() => CanWfm);
                OnPropertyChanged(() => HasLW);
                OnPropertyChanged(() => DispatchInfo);
            }
        }

        public InfoViewModel(IDispatcherInformationService dis, IArchiveService archiveService, IITOService ixnenixService, IPTXService ptx, IWfmProxyService wfmService, ILwProxyService lwService)
        {
            // Assigned first because the WFM and LW checks below read CanWfm and HasLW through
            // DispatchInfo.
            DispatchInfo = dis;
            // The version of the assembly that contains this class, not of whichever assembly
            // started the process.
            AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ProtocolVersion = ptx.GetProtocolVersion();
            PtxVersion = dis.PtxVersion;
            PttServerIP = dis.StoredDetails.Site?.PTTServer;
            // The shown address is the AccessControlHelper.TrimPort form; the same pattern repeats
            // for WFM, LW and IXNENIX: when logged in only the address is shown, otherwise the
            // localized ConnectionFailed_Msg text, a space and the address, plus a comma and the
            // service error when one is reported.
            string archiveUri = AccessControlHelper.TrimPort(archiveService.BaseAddress);
            if (archiveService.IsLoggedIn)
            {
                ArchiveServerIP = archiveUri;
            }
            else
            {
                ArchiveServerIP = $"{LocalizeMarkupExtension.Localize<string>("ConnectionFailed_Msg")} {archiveUri}";
                if (!string.IsNullOrEmpty((archiveService.Error)))
                {
                    ArchiveServerIP += $", {archiveService.Error}";
                }
            }
            ArchiveServerVersion = archiveService.Version;
            string wfmUri = AccessControlHelper.TrimPort(wfmService.GraphQLUri);
            // WFM counts as connected only when logged in and CanWfm is true, so with CanWfm false
            // the connection-failed text is shown even for a logged-in service.
            if (wfmService.IsLoggedIn && DispatchInfo.CanWfm)
            {
                WFMServerIP = wfmUri;
            }
            else
            {
                WFMServerIP = $"{LocalizeMarkupExtension.Localize<string>("ConnectionFailed_Msg")} {wfmUri}";
                if (!string.IsNullOrEmpty(wfmService.Error))
                {
                    WFMServerIP += $", {wfmService.Error}";
                }
            }
            // Without CanWfm the version keeps its NotAvailable_Lbl default; TrimStart removes
            // every leading 'v', and a null Version sets the property to null.
            if (DispatchInfo.CanWfm)
            {
                WFMServerVersion = wfmService.Version?.TrimStart('v');
            }
            // With HasLW false, LwServerIP stays null and LwServerVersion keeps its
            // NotAvailable_Lbl default.
            if (DispatchInfo.HasLW)
            {
                string lwUri = AccessControlHelper.TrimPort(lwService.GraphQLUri);
                if (lwService.IsLoggedIn)
                {
                    LwServerIP = lwUri;
                }
                else
                {
                    LwServerIP = $"{LocalizeMarkupExtension.Localize<string>("ConnectionFailed_Msg")} {lwUri}";
                    if (!string.IsNullOrEmpty(lwService.Error))
                    {
                        LwServerIP += $", {lwService.Error}";
                    }
                }
                LwServerVersion = lwService.Version?.TrimStart('v');
            }
            string apiUri = AccessControlHelper.TrimPort(ixnenixService.GetBaseAddress());
            if (ixnenixService.IsLoggedIn)
            {
                IxnenixApiIP = apiUri;
                // IXNENIX versions are read only after a successful login; otherwise the defaults
                // stay.
                IXNENIXServerVersion = ixnenixService.Version?.Api?.ToString();
                OracleDbVersion = ixnenixService.Version?.Oracle;
            }
            else
            {
                IxnenixApiIP = $"{LocalizeMarkupExtension.Localize<string>("ConnectionFailed_Msg")} {apiUri}";
                if (!string.IsNullOrEmpty((ixnenixService.Error)))
                {
                    IxnenixApiIP += $", {ixnenixService.Error}";
                }
            }
            SiteName = dis.StoredDetails.Site?.Name;
            PttServerVersion = dis.PttServerVersion;
            PrimarySystemIP = dis.PrimarySystemIP;
            SecondarySystemIP = dis.SecondarySystemIP;
            ActiveSystemIP = dis.ActiveSystemIP;
            UserSipName = dis.StoredDetails.UserSipName;
            UserDisplayName = dis.DispatcherUserDisplayName;
            // The dispatcher user id is shown in its string form as the phone number.
            UserPhoneNumber = dis.DispatcherUserID.ToString();
            // Takes the text after the first '@'; when there is none, IndexOf gives -1 and
            // Substring(0) returns the whole SIP name.
            OrganizationDomainName = UserSipName.Substring(UserSipName.IndexOf('@') + 1);
            // Fire-and-forget: the constructor returns before IXNENIX answers, and the properties
            // below update later.
            UpdateUserDetailsFromIXNENIXAsync(dis, ixnenixService);
        }

        /// <summary>
        /// Get-only properties are fixed once the constructor finishes and raise no notifications;
        /// the initializers below run before the constructor body, so any value assigned there
        /// replaces the NotAvailable_Lbl default.
        /// </summary>
        public string AppVersion { get; }
        public string PttServerVersion { get; }
        public string PrimarySystemIP { get; }
        public string SecondarySystemIP { get; }
        public string ActiveSystemIP { get; }
        public string PtxVersion { get; }
        public string IXNENIXServerVersion { get; } = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string OracleDbVersion { get; } = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string ArchiveServerVersion { get; } = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string WFMServerVersion { get; } = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string LwServerVersion { get; } = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string UserDisplayName { get; }
        public string UserSipName { get; }
        public string PttServerIP { get; }
        public string ArchiveServerIP { get; }
        public string WFMServerIP { get; }
        public string LwServerIP { get; }
        public string ProtocolVersion { get; }
        public string IxnenixApiIP { get; }
        public string SiteName { get; }
        public string UserPhoneNumber { get; }

        /// <summary>
        /// The settable properties from here on are filled by UpdateUserDetailsFromIXNENIXAsync
        /// after construction; each starts at NotAvailable_Lbl or null and raises a notification
        /// only when the new value differs, using ordinal comparison for strings and object.Equals
        /// for the rest.
        /// </summary>
        private string _creationTime = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string CreationTime
        {
            get => _creationTime;
            set
            {
                if (string.Equals(_creationTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                _creationTime = value;
                OnPropertyChanged(() => CreationTime);
            }
        }

        private string _license = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string LicenseName
        {
            get => _license;
            set
            {
                if (string.Equals(_license, value, StringComparison.Ordinal))
                {
                    return;
                }

                _license = value;
                OnPropertyChanged(() => LicenseName);
            }
        }

        private IIxnenixLicenseViewModel _licenseViewModel;
        public IIxnenixLicenseViewModel License
        {
            get => _licenseViewModel;
            set
            {
                if (object.Equals(_licenseViewModel, value))
                {
                    return;
                }

                _licenseViewModel = value;
                OnPropertyChanged(() => License);
            }
        }


        private IIxnenixRole _role;
        public IIxnenixRole Role
        {
            get => _role;
            set
            {
                if (object.Equals(_role, value))
                {
                    return;
                }

                _role = value;
                OnPropertyChanged(() => Role);
            }
        }

        private string _roleName = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string RoleName
        {
            get => _roleName;
            set
            {
                if (string.Equals(_roleName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _roleName = value;
                OnPropertyChanged(() => RoleName);
            }
        }

        /// <summary>
        /// Reads through to the service on every get and returns null while DispatchInfo is null;
        /// its notification comes from the DispatchInfo setter.
        /// </summary>
        public string CryptoKeysVersion => DispatchInfo?.CryptoKeysVersion;

        private string _organizationName = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
        public string OrganizationName
        {
            get => _organizationName;
            set
            {
                if (string.Equals(_organizationName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _organizationName = value;
                OnPropertyChanged(() => OrganizationName);
            }
        }

        private string _organizationDomainName;
        public string OrganizationDomainName
        {
            get => _organizationDomainName;
            set
            {
                if (string.Equals(_organizationDomainName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _organizationDomainName = value;
                OnPropertyChanged(() => OrganizationDomainName);
            }
        }
        /// <summary>
        /// Live reads of the service flags, refreshed for the view whenever DispatchInfo is
        /// replaced.
        /// </summary>
        public bool CanWfm => DispatchInfo.CanWfm;
        public bool HasLW => DispatchInfo.HasLW;

        /// <summary>
        /// Runs as async void from the constructor, so no caller can await it or observe its
        /// exceptions, and every failure is caught and logged inside. Nothing happens unless the
        /// dispatcher has IsIPRSSupportPrivileges and the IXNENIX service is present. The later
        /// steps all read the subscriber fetched first.
        /// </summary>
        private async void UpdateUserDetailsFromIXNENIXAsync(IDispatcherInformationService dis, IITOService ixnenix)
        {
            if (dis.IsIPRSSupportPrivileges)
            {
                try
                {
                    if (ixnenix != null)
                    {
                        var subscriber = await ixnenix.GetSubscriberAsync(dis.DispatcherUserID);//get creation time from ixnenix
                        var contactSubscriber = subscriber;
                        // Formatted with UIElements.DateTimeStringFormat, or NotAvailable_Lbl when
                        // the subscriber has no creation time.
                        var dt = contactSubscriber.CreationTime?.ToString(UIElements.DateTimeStringFormat) ?? LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl"); ;
                        CreationTime = dt;

                        // The role is looked up only for subscribers with an AdminRoleId, passing
                        // that id and the organization id as strings; any failure here, including
                        // a null role reaching Role.Name, is logged and the remaining steps still
                        // run.
                        if (contactSubscriber.AdminRoleId != null)
                        {
                            try
                            {
                                IIxnenixRole role = await ixnenix.GetRoleAsync(contactSubscriber.AdminRoleId.ToString(), contactSubscriber.OrganizationId.ToString());
                                Role = role;
                                RoleName = Role.Name;
                            }
                            catch (Exception e)
                            {
                                LoggerHelper.Error("fail to retrieve role name. ", e, nameof(UpdateUserDetailsFromIXNENIXAsync)); // we want role but we can live without it.
                            }
                        }
                        // we want the organization name but we can live without it.
                        if (string.IsNullOrEmpty(DispatchInfo.OrganizationName))
                        {
                            // The list is fetched only when the service has no organization name
                            // yet; the first organization whose Id equals the subscriber's
                            // OrganizationId is used, and a null list or no match leaves the name
                            // unchanged.
                            IIxnenixOrganization matchingOrganization = (await ixnenix.GetAllOrganizationsAsync())?.Find(organization => organization.Id == contactSubscriber.OrganizationId);
                            if (matchingOrganization != null)
                            {
                                // Stored on the shared service, so later lookups find it filled
                                // and skip the fetch.
                                DispatchInfo.OrganizationName = matchingOrganization.Name;
                            }
                        }
                        // Copied even when still empty, which replaces the NotAvailable_Lbl
                        // default with null or an empty string.
                        OrganizationName = DispatchInfo.OrganizationName;
                        try
                        {
                            List<IIxnenixLicenseViewModel> templates = await ixnenix.GetLicenseTemplatesAsync();
                            // Prefers the first template whose Permission equals the subscriber
                            // license's Permission, and falls back to the subscriber's own license
                            // when there is no list or no match.
                            IIxnenixLicenseViewModel matchingTemplate = templates?.FirstOrDefault(template => template.Permission.Equals(contactSubscriber.License.Permission));
                            if (matchingTemplate == null)
                            {
                                matchingTemplate = contactSubscriber.License;
                            }
                            License = matchingTemplate;
                        }
                        catch (Exception e)
                        {
                            LoggerHelper.Error("fail to retrieve license details of MDC2000 user. ", e, nameof(UpdateUserDetailsFromIXNENIXAsync)); // we want license but we can live without it.
                        }

                        // Runs after the license try, so a failed lookup that leaves License null,
                        // or a license without a template name, shows "Custom".
                        LicenseName = string.IsNullOrEmpty(License?.TemplateName) ? "Custom" : License.TemplateName;
                    }
                }
                catch (Exception e)
                {
                    // Catches failures of the subscriber fetch, the organization lookup and
                    // anything else not handled above; properties already set keep their values.
                    LoggerHelper.Error(e, nameof(UpdateUserDetailsFromIXNENIXAsync));
                }
            }
        }
    }
}
