/*
 * Drives the sign-in screen: it loads saved user profiles and private sites from storage, builds
 * the site list from a branded entry, a downloaded list or the profiles' own sites, and lets the
 * user edit profiles, private sites, the UI language and an expired password. A login goes through
 * LoginAsync, which subscribes CompleteLogin to PTX state events and asks the PTX service to sign
 * in. CompleteLogin completes LoginTask, saves the profile and starts background links to external
 * push-to-talk button devices. Denials and failures arrive as events and become messages in
 * OnSignInError and OnPasswordError, which may open the change-password panel or retry the login.
 * The selected profile lives on the dispatcher information service rather than in this class, so
 * DispatcherInfoService must be set before SelectedProfile is read or written.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using IprsHandler;
using Infrastructure.Common.Events;
using Infrastructure.Common.Storage;
using Infrastructure.Common.Enums;
using Prism.Commands;
using Prism.Events;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.Services;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Newtonsoft.Json;
using LocalizationManager = Telerik.Windows.Controls.LocalizationManager;

namespace Infrastructure.Authentication.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        private IDispatcherInformationService _dispatcherInfoService;

        /// <summary>
        /// Also raises SelectedProfile, because SelectedProfile reads and writes StoredDetails on
        /// this service; swapping the service swaps the selected profile too.
        /// </summary>
        public IDispatcherInformationService DispatcherInfoService
        {
            get => _dispatcherInfoService;
            set
            {
                if (Equals(_dispatcherInfoService, value)) return;
                _dispatcherInfoService = value;
                OnPropertyChanged(nameof(SelectedProfile));
                OnPropertyChanged(nameof(DispatcherInfoService));
            }
        }
        private readonly IPTXService _ptxService;
        /// <summary>
        /// Saved user profiles; Profiles is built from it, and every profile change made in this
        /// class is written back with Update.
        /// </summary>
        private readonly IStorage<UserProfileStoredDetails> _profilesStorage;
        /// <summary>
        /// Completed with true only in CompleteLogin, once the state reaches logged in; LoginTask
        /// exposes it so callers can wait for a finished sign-in. Nothing here faults or cancels
        /// it, so a failed login leaves it pending.
        /// </summary>
        private readonly TaskCompletionSource<bool> _loginTcs = new TaskCompletionSource<bool>();
        /// <summary>
        /// Holds at most one record, read with SingleOrDefault, naming the profile that last signed
        /// in so that the next start preselects it.
        /// </summary>
        private readonly IStorage<SavedProfileId> _lastIdStorage;
        /// <summary>
        /// Stored private sites; DownloadSites seeds Sites from it, and the save, delete and
        /// language handlers keep it in step with Sites.
        /// </summary>
        private readonly IStorage<Site> _privateSitesStorage;
        /// <summary>
        /// The single last-profile record, or null until the first successful login creates it in
        /// CompleteLogin.
        /// </summary>
        private SavedProfileId _singleStoredProfileId;

        /// <summary>
        /// Storage record that pairs its own Id with the Id of the profile that last signed in.
        /// </summary>
        public class SavedProfileId
        {
            public int Id { get; set; }
            public int ProfileId { get; set; }

            public SavedProfileId() { }
        }

        private CultureInfoExtensions _currentCulture;
        /// <summary>
        /// Key in Application.Current.Resources under which ApplyCulture stores the chosen culture
        /// name; the constructor reads it back and falls back to en-US.
        /// </summary>
        private const string LANGUAGE_KEY = "SelectedLanguage";
        private List<CultureInfoExtensions> _cultures;
        /// <summary>
        /// Culture whose DisplayNameEdited returns a localized label for each listed culture name
        /// and the platform DisplayName for any other name.
        /// </summary>
        public class CultureInfoExtensions : CultureInfo
        {
            public string DisplayNameEdited
            {
                get
                {
                    switch (Name)
                    {
                        case "es": return LocalizedResource.SpanishCultureDisplayName_Lbl;
                        case "he": return LocalizedResource.HebrewCultureDisplayName_Lbl;
                        case "en-US": return LocalizedResource.EnglishCultureDisplayName_Lbl;
                        case "ru": return LocalizedResource.RussianCultureDisplayName_Lbl;
                        case "pt": return LocalizedResource.PortugueseCultureDisplayName_Lbl;
                        case "ro": return LocalizedResource.RomanianCultureDisplayName_Lbl;
                        case "ar": return LocalizedResource.ArabicCultureDisplayName_Lbl;
                        default: return DisplayName;
                    }
                }
            }
            public CultureInfoExtensions(string name) : base(name) { }
        }

        /// <summary>
        /// Backs the change-password panel; IsConfirmed is computed from New and Confirmation, so
        /// both of those setters announce it.
        /// </summary>
        public class ChangePassword : BaseViewModel
        {
            private string _currentpPassword;
            private string _newPassword;
            private string _passwordConfirmation;
            /// <summary>
            /// Base address of the password service, filled by OnPasswordError from the denial
            /// message and used by ExecuteUpdatePasswordAsync.
            /// </summary>
            public string IxnenixAddress;
            /// <summary>
            /// Set from the strong-password query; when true, ExecuteUpdatePasswordAsync enforces
            /// its complexity pattern before sending anything.
            /// </summary>
            private bool _isNeedStrong;
            public string Current
            {
                get => _currentpPassword;
                set
                {
                    if (string.Equals(_currentpPassword, value, StringComparison.Ordinal)) return;
                    _currentpPassword = value;
                    OnPropertyChanged(nameof(Current));
                }
            }

            public string New
            {
                get => _newPassword;
                set
                {
                    if (string.Equals(_newPassword, value, StringComparison.Ordinal)) return;
                    _newPassword = value;
                    OnPropertyChanged(nameof(IsConfirmed));
                    OnPropertyChanged(nameof(New));
                }
            }

            public string Confirmation
            {
                get => _passwordConfirmation;
                set
                {
                    if (string.Equals(_passwordConfirmation, value, StringComparison.Ordinal)) return;
                    _passwordConfirmation = value;
                    OnPropertyChanged(nameof(IsConfirmed));
                    OnPropertyChanged(nameof(Confirmation));
                }
            }

            public bool IsNeedStrong
            {
                get => _isNeedStrong;
                set
                {
                    if (_isNeedStrong == value) return;
                    _isNeedStrong = value;
                    OnPropertyChanged(nameof(IsNeedStrong));
                }
            }

            /// <summary>
            /// Case-sensitive match: New "Abc" with Confirmation "abc" gives false, and an empty
            /// New gives false even when Confirmation is also empty.
            /// </summary>
            public bool IsConfirmed => !string.IsNullOrEmpty(New) && New.Equals(Confirmation);
        }

        /// <summary>
        /// JSON body returned by a successful password update; only Password is read, and it
        /// replaces the profile's password before the login is retried.
        /// </summary>
        public class ChangePasswordResponse
        {
            [JsonProperty("i_id")]
            public string UserId { get; set; }

            [JsonProperty("i_organization_id")]
            public string OrgId { get; set; }

            [JsonProperty("i_display_name")]
            public string DisplayName { get; set; }

            [JsonProperty("i_admin_state")]
            public string AdminState { get; set; }

            [JsonProperty("i_permissions_mask")]
            public string PermissionMask { get; set; }

            [JsonProperty("i_default_group_id")]
            public string DefaultGroupId { get; set; }

            [JsonProperty("i_primary_site_id")]
            public string PrimarySiteId { get; set; }

            [JsonProperty("i_secondary_site_id")]
            public string SecondarySiteId { get; set; }

            [JsonProperty("i_admin_user_type")]
            public string AdminUserType { get; set; }

            [JsonProperty("i_billing_program_id")]
            public string BillingProgramId { get; set; }

            [JsonProperty("i_customer_id")]
            public string CustomerId { get; set; }

            [JsonProperty("i_password")]
            public string Password { get; set; }

            [JsonProperty("i_official_first_name")]
            public string OfficialFirstName { get; set; }

            [JsonProperty("i_official_middle_name")]
            public string OfficialMiddleName { get; set; }

            [JsonProperty("i_official_last_name")]
            public string OfficialLastName { get; set; }

            [JsonProperty("i_expansion")]
            public string Expansion { get; set; }
        }
        /// <summary>
        /// Answer to the strong-password query; strongPass true means the new password has to pass
        /// the complexity pattern.
        /// </summary>
        public class IsStrongPasswordResponse
        {
            [JsonProperty("strongPass")]
            public bool IsNeedStrongPass { get; set; }
        }

        /// <summary>
        /// Order matters here. DispatcherInfoService is assigned before anything touches
        /// SelectedProfile. The culture is applied before a profile is selected, so the profile's
        /// date format lands on that culture. Event subscriptions come before the final auto-login
        /// or site download.
        /// </summary>
        public LoginViewModel(IStorage<UserProfileStoredDetails> sts, IStorage<Site> storageSites, IPTXService ps, IDispatcherInformationService us, IStorage<SavedProfileId> lids)
        {
            _profilesStorage = sts;
            _lastIdStorage = lids;
            _privateSitesStorage = storageSites;       
            _ptxService = ps;

            DispatcherInfoService = us;

            // Both async commands start their work without awaiting it; LoginAsync itself refuses
            // a second press through IsBusy.
            LoginCommand = new DelegateCommand(() => { LoginAsync().ConfigureAwait(false); });
            AddProfileCommand = new DelegateCommand(ExecuteAddProfileCommand);
            ProfileSelectedCommand = new DelegateCommand<UserProfileStoredDetails>(ExecuteProfileSelectedCommand);
            DeleteCommand = new DelegateCommand<UserProfileStoredDetails>(u => DeleteUserAsync(u).ConfigureAwait(false));
            AddNewPrivateSiteCommand = new DelegateCommand(ExecuteAddNewPrivateSiteCommand);
            SavePrivateSiteCommand = new DelegateCommand(ExecuteSavePrivateSiteCommandAsync);
            UpdatePassword = new DelegateCommand(ExecuteUpdatePasswordAsync);
            BackToRegularLoginWindowCommand = new DelegateCommand(ExecuteBackToRegularLoginWindowCommand);
            EditPrivateSiteCommand = new DelegateCommand<object>(ExecuteEditPrivateSiteCommand);
            DeletePrivateSiteCommand = new DelegateCommand<object>(ExecuteDeletePrivateSiteCommandAsync);

            Cultures = GetAvailableCultures();

            // Adds the system culture when none of the cultures with their own resources matches
            // it, so it can still be chosen.
            if (!Cultures.Any(c => c.Equals(CultureInfo.CurrentCulture)))
                Cultures.Add(new CultureInfoExtensions(CultureInfo.CurrentCulture.Name));

            LocalizationManager.Manager = new CustomLocalizationManagerForNotSupportedLanguages() as LocalizationManager;

            // Picks the saved culture name, or en-US when none was saved. If no listed culture has
            // that name, the result is null and the CurrentCulture setter returns early without
            // applying anything.
            CurrentCulture = Cultures.FirstOrDefault(c => c.Name == (Application.Current.Resources[LANGUAGE_KEY] as string ?? "en-US")); //the default language if the von't select one will be 'en-US'


            BusyContent = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.WaitingToLogin_Msg));

            // ApplyCulture publishes LanguageChanged; handling it on the UI thread lets
            // OnLanguageChanged relabel private sites and the busy text.
            EventService.GetEvent<LanguageChanged>().Subscribe(OnLanguageChanged, ThreadOption.UIThread);

            Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            LoggerHelper.Debug("MDC2000 version: " + Version);

            LoginTask = _loginTcs.Task;

            try
            {
                // Profiles with an empty SIP name are deleted from storage before the list is
                // built. If reading storage throws, all stored profiles are cleared and the list
                // starts empty.
                _profilesStorage.Where(p => string.IsNullOrEmpty(p.UserSipName)).ToList().ForEach(empty => _profilesStorage.Delete(empty)); //delete empty Users
                Profiles = new ObservableCollection<UserProfileStoredDetails>(_profilesStorage);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("Failed loading user profile list, clearing. " + ex.Message, ex);
                _profilesStorage.Clear();
                Profiles = new ObservableCollection<UserProfileStoredDetails>();
            }

            _singleStoredProfileId = _lastIdStorage.SingleOrDefault();

            // The selection falls back in order: the last signed-in profile, then one marked
            // StaySignedIn, then the first profile, then a blank one. For example, with profiles 3
            // and 7 and a saved ProfileId of 7, profile 7 is picked; with no saved record and
            // neither profile staying signed in, profile 3 is picked.
            var profile = Profiles.FirstOrDefault(p => p.Id == _singleStoredProfileId?.ProfileId)
                       ?? Profiles.FirstOrDefault(p => p.StaySignedIn)
                       ?? Profiles.FirstOrDefault()
                       ?? new UserProfileStoredDetails { UserSipName = string.Empty };

            SelectedProfile = profile;

            // Clears the password here as well, because the setter returns early when the chosen
            // profile already equals StoredDetails and then skips its own clearing.
            if (SelectedProfile != null && !SelectedProfile.RememberPassword)
            {
                SelectedProfile.Password = string.Empty;
            }

            // Set on ServicePointManager, so it applies to the whole process, not only to requests
            // made by this class.
            ServicePointManager.ServerCertificateValidationCallback = ServerCertificateValidationCallback;

            // Add-new mode starts only when there are no saved profiles. Setting SelectedProfile
            // above turns the mode off, so this line has to come after it.
            AddNewMode = !Profiles.Any();

            // Sign-in denials and sign-in failures share OnSignInError; password denials carry
            // failure counts and an address, so they go to OnPasswordError.
            EventService.GetEvent<PTXSignInDenialArrived>().Subscribe(s => OnSignInError(s), ThreadOption.UIThread);
            EventService.GetEvent<PTXPasswordDenialArrived>().Subscribe(OnPasswordError, ThreadOption.UIThread);
            EventService.GetEvent<PTXSignInFailedArrived>().Subscribe(s => OnSignInError(s), ThreadOption.UIThread);

            // An automatic login skips DownloadSites here; OnSignInError downloads the sites if
            // that login then fails.
            if (IsAutoLogin())
                LoginCommand.Execute();
            else
                DownloadSites();
        }

        /// <summary>
        /// Sends the current and new password as a form PUT to the address taken from the
        /// expired-password denial. On success it stores the password the server returns, hides the
        /// panel and signs in again. On failure it shows the server's response body or the
        /// exception message.
        /// </summary>
        private async void ExecuteUpdatePasswordAsync()
        {
            // When strong passwords are required, the new password must be 10 to 15 characters
            // long, use only letters, digits and the listed symbols, and contain a lowercase
            // letter, an uppercase letter, a digit and a symbol. It must not repeat any character
            // three times in a row or contain any of the listed three-character runs. For example,
            // "Qwe111!Rty" is rejected because of the repeated 1s.
            if (ChangePasswordDetails.IsNeedStrong && !Regex.IsMatch(ChangePasswordDetails.New, @"^(?!.*(.)\1\1)^(?!.*(abc|bcd|cde|def|efg|fgh|ghi|hij|ijk|jkl|klm|lmn|mno|nop|opq|pqr|qrs|rst|stu|tuv|uvw|vwx|wxy|xyz|ABC|BCD|CDE|DEF|EFG|FGH|GHI|HIG|IJK|JKL|KLM|LMN|MNO|NOP|OPQ|PQR|QRS|RST|STU|TUV|UVW|VWX|WXY|XYZ|012|123|234|345|456|567|678|789))^(?=.*[a-z])(?=.*[A-Z])(?=.*\d)(?=.*[_@.#$=!%^)(\]:\*;\?\/\,`~\\&quot;}{'\|<>\[&\+-])[a-zA-Z\d_@.#$=!%^)(\]:\*;\?\/\,`~\\&quot;}{'\|<>\[&\+-]{10,15}$"))
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.PasswordRestriction_Msg)), LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.InvalidPasswordError_Title)));
                return;
            }

            // The SIP name is sent as the email field.
            var request = new HttpRequestMessage(HttpMethod.Put, ChangePasswordDetails.IxnenixAddress + "/api/subscriber/update/password")
            {
                Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("email", SelectedProfile.UserSipName),
                    new KeyValuePair<string, string>("password", ChangePasswordDetails.Current),
                    new KeyValuePair<string, string>("newPassword", ChangePasswordDetails.New)
                })
            };

            using (var httpClient = new HttpClient())
            {
                try
                {
                    var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        using (var sr = new StreamReader(await response.Content.ReadAsStreamAsync().ConfigureAwait(false)))
                        using (var reader = new JsonTextReader(sr))
                        {
                            var serializer = new JsonSerializer();
                            var responsObj = serializer.Deserialize<ChangePasswordResponse>(reader);
                            // A body that deserializes to null leaves the profile password null.
                            SelectedProfile.Password = responsObj?.Password;
                        }

                        IsChangePasswordVisible = false;
                        // Reuses the normal login path, so the new password goes through the same
                        // busy guard and state handling.
                        LoginCommand.Execute();
                        return;
                    }

                    var respons = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    LoggerHelper.Error("fail to change password:" + respons);
                    UserInteractionHelper.ShowInfoMessageAsync(respons, LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.InvalidPasswordError_Title)));
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error("fail to change password:" + ex.Message);
                    UserInteractionHelper.ShowInfoMessageAsync(ex.Message, LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.InvalidPasswordError_Title)));
                }
            }
        }

        /// <summary>
        /// Decides whether to log in without user input, and may change SelectedProfile on the way.
        /// After the listed automatic restart reasons, it selects the profile matching the
        /// restarted user name and uses the password handed over by RestartHelper. After a manual
        /// restart, the current profile needs StaySignedIn, RememberPassword and a non-blank
        /// password. Any other reason, or no matching profile, gives false.
        /// </summary>
        private bool IsAutoLogin()
        {
            switch (RestartHelper.Reason)
            {
                case RestartReason.HasCrash:
                case RestartReason.UpgradeVersion:
                case RestartReason.MultiSessionChanged:
                case RestartReason.SiteMoved:
                case RestartReason.CannotGetOutputDevice:
                    var profile = Profiles?.FirstOrDefault(n => n.UserSipName == RestartHelper.UserName);
                    if (profile != null)
                    {
                        SelectedProfile = profile;
                        SelectedProfile.Password = RestartHelper.Password;
                        return true;
                    }
                    break;
                case RestartReason.Manual:
                    if (SelectedProfile != null && SelectedProfile.StaySignedIn 
                                                && SelectedProfile.RememberPassword 
                                                && !string.IsNullOrWhiteSpace(SelectedProfile.Password))
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Accepts the certificate when there are no policy errors, or when the selected profile
        /// doesn't ask for certificate checks (this includes having no profile). Otherwise it logs
        /// the request address and throws, so the request fails with that exception.
        /// </summary>
        private bool ServerCertificateValidationCallback(object sender, X509Certificate x509Certificate, X509Chain x509Chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors.Equals(SslPolicyErrors.None) || SelectedProfile?.IsCheckCertificate != true)
                return true;
            
            LoggerHelper.Error($"connection to :{((HttpWebRequest)sender).Address} failed due to SSL policy error {sslPolicyErrors}");
            throw new Exception(sslPolicyErrors.ToString());
        }

        /// <summary>
        /// Rebuilds each private site under the new language's label. The text after the name's
        /// first colon is kept, and the current localized PrivateSite label is put in front of it;
        /// a name with no colon makes IndexOf return -1, so the whole name is kept. Profiles that
        /// pointed at the old site are moved to the new one and saved.
        /// </summary>
        private void OnLanguageChanged()
        {
            BusyContent = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.WaitingToLogin_Msg));

            // Changes are collected first and applied afterwards, because Sites can't be modified
            // while it is being enumerated.
            var sitesToRemove = new List<Site>();
            var sitesToAdd = new List<Site>();

            if (Sites != null)
            {
                Sites.Where(site => site.IsPrivateSite).ForEach(oldPrivateSite =>
                {
                    var newPrivateSiteName = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.PrivateSite_Lbl)) + oldPrivateSite.Name.Substring(oldPrivateSite.Name.IndexOf(":", StringComparison.Ordinal) + 1);
                    var newPrivateSite = new Site(newPrivateSiteName, oldPrivateSite.PTTServer, oldPrivateSite.ArchiveServer, oldPrivateSite.IXNENIXRestAPI, true);
                    Profiles.Where(p => p?.Site != null && p.Site.Equals(oldPrivateSite)).ForEach(p =>
                    {
                        p.Site = newPrivateSite;
                        _profilesStorage.Update(p);
                    });
                    sitesToAdd.Add(newPrivateSite);
                    sitesToRemove.Add(oldPrivateSite);
                });

                // Storage is changed at once, while the collection changes are posted to
                // CurrentDispatcher so that Sites is changed on its own thread.
                sitesToRemove.ForEach(site =>
                {
                    _privateSitesStorage.Delete(site);
                    ThreadAwareBindableBase.OnOtherThreadAsync(CurrentDispatcher, () => { Sites.Remove(site); });
                });

                sitesToAdd.ForEach(site =>
                {
                    _privateSitesStorage.Add(site);
                    ThreadAwareBindableBase.OnOtherThreadAsync(CurrentDispatcher, () => { Sites.Add(site); });
                });

                // Setting the name to null and back re-raises any change notification from
                // Site.Name, so views redisplay the selected site. Only the selected profile's
                // site is touched this way.
                if (SelectedProfile.Site != null)
                {
                    string name = SelectedProfile.Site.Name;
                    SelectedProfile.Site.Name = null;
                    SelectedProfile.Site.Name = name;
                }
            }
        }

        /// <summary>
        /// Closes the private-site editor and leaves edit mode; both save paths call it before they
        /// change any sites.
        /// </summary>
        private void ExecuteBackToRegularLoginWindowCommand()
        {
            IsInEditPrivateSiteMode = IsPrivateSiteDetailsVisible = false;
        }

        /// <summary>
        /// Deletes only after the user answers OK. Profiles on the deleted site move to the first
        /// other site in Sites, or to an empty Site when none is left, and are saved. Then the site
        /// is removed from storage and from the list.
        /// </summary>
        private async void ExecuteDeletePrivateSiteCommandAsync(object obj)
        {
            var siteToDelete = obj as Site;
            if (siteToDelete != null && await UserInteractionHelper.ShowMessageAsync($"{LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.DeletePrivateSiteConfirmation_Start_Txt))} {siteToDelete.Name}{LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.DeletePrivateSiteConfirmation_End_Txt))}",
                       LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.ConfirmationTitle)), UserMessageOption.OkCancel) == MessageBoxResult.OK)
            {
                var another = Sites.FirstOrDefault(s => !s.Equals(siteToDelete));
                Profiles.Where(p => p.Site.Equals(siteToDelete)).ForEach(p =>
                {
                    p.Site = another ?? new Site();
                    _profilesStorage.Update(p);
                });
                _privateSitesStorage.Delete(siteToDelete);
                Sites.Remove(siteToDelete);
            }
        }

        /// <summary>
        /// Loads the site's values into the editor unchanged, name included, so that saving in edit
        /// mode finds the same site by name.
        /// </summary>
        private void ExecuteEditPrivateSiteCommand(object obj)
        {
            var site = obj as Site;
            if (site != null)
            {
                PrivateSiteName = site.Name;
                PrivateSitePTT = site.PTTServer;
                PrivateSiteArchive = site.ArchiveServer;
                PrivateSiteIXNENIX = site.IXNENIXRestAPI;
                AddNewPrivateSiteLbl = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditPrivateSite_Lbl));
                IsInEditPrivateSiteMode = true;
                IsPrivateSiteDetailsVisible = true;
            }
        }

        /// <summary>
        /// A new name gets the localized private-site label and a space in front; in edit mode the
        /// name already carries them. A name that matches an existing site updates that site's
        /// addresses, without asking in edit mode and after a Yes otherwise. Answering No strips
        /// the label again, so the editor shows the typed name: with label L, typing Lab gives "L
        /// Lab", and No turns it back into "Lab".
        /// </summary>
        private async void ExecuteSavePrivateSiteCommandAsync()
        {
            var prefix = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.PrivateSite_Lbl)) + " ";
            PrivateSiteName = IsInEditPrivateSiteMode ? PrivateSiteName : prefix + PrivateSiteName;
            var existingSite = Sites.FirstOrDefault(s => s.Name.Equals(PrivateSiteName));

            if (existingSite != null)
            {
                var replaceExisting = IsInEditPrivateSiteMode || await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.OverrideExistingPrivateSiteConfirmation_Txt)),
                              LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.ConfirmationTitle)), UserMessageOption.YesNo) == MessageBoxResult.Yes;
                if (replaceExisting)
                {
                    ExecuteBackToRegularLoginWindowCommand();
                    // Site.Equals compares the addresses, so the site's profiles are found before they change.
                    var siteProfiles = Profiles?.Where(p => p.Site.Equals(existingSite)).ToList();
                    existingSite.PTTServer = PrivateSitePTT;
                    existingSite.ArchiveServer = PrivateSiteArchive;
                    existingSite.IXNENIXRestAPI = PrivateSiteIXNENIX;
                    _privateSitesStorage.Update(existingSite);
                    // The new addresses are copied onto the Site of each matching profile and the
                    // profile is saved, so stored profiles carry the new servers.
                    siteProfiles?.ForEach(p =>
                    {
                        p.Site.PTTServer = existingSite.PTTServer;
                        p.Site.ArchiveServer = existingSite.ArchiveServer;
                        p.Site.IXNENIXRestAPI = existingSite.IXNENIXRestAPI;
                        _profilesStorage.Update(p);
                    });
                }
                else
                {
                    PrivateSiteName = PrivateSiteName.Substring(prefix.Length);
                }
            }
            else
            {
                ExecuteBackToRegularLoginWindowCommand();
                var newPrivateSite = new Site(PrivateSiteName, PrivateSitePTT, PrivateSiteArchive, PrivateSiteIXNENIX, true);
                Sites.Add(newPrivateSite);
                _privateSitesStorage.Add(newPrivateSite);
            }
        }

        /// <summary>
        /// Opens the editor empty with the add label. Edit mode stays off, so saving will put the
        /// label in front of the name.
        /// </summary>
        private void ExecuteAddNewPrivateSiteCommand()
        {
            IsPrivateSiteDetailsVisible = true;
            AddNewPrivateSiteLbl = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.AddNewPrivateSite_Lbl));
            PrivateSiteName = PrivateSitePTT = PrivateSiteArchive = PrivateSiteIXNENIX = string.Empty;
        }

        /// <summary>
        /// Lists each culture that has its own resource set for LocalizedResource. tryParents is
        /// false, so a culture counts only when resources exist for that exact culture, not when
        /// they come through a parent.
        /// </summary>
        private List<CultureInfoExtensions> GetAvailableCultures()
        {
            var result = new List<CultureInfoExtensions>();

            var resourceManager = new ResourceManager(typeof(LocalizedResource));

            foreach (var culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                try
                {
                    // The invariant culture is skipped because the neutral resources would count
                    // as its resource set.
                    if (culture.Equals(CultureInfo.InvariantCulture)) continue; //do not use "==", won't work

                    if (resourceManager.GetResourceSet(culture, true, false) == null) continue;

                    result.Add(new CultureInfoExtensions(culture.Name));
                }
                catch (CultureNotFoundException) { /* This can happen when a given culture is no longer available on the system, example: tt-RU */}
            }

            return result;
        }

        public List<CultureInfoExtensions> Cultures
        {
            get { return _cultures; }
            set
            {
                if (Equals(_cultures, value)) return;
                _cultures = value;
                OnPropertyChanged(nameof(Cultures));
            }
        }

        /// <summary>
        /// Setting a different culture applies it at once through ApplyCulture, which also
        /// publishes LanguageChanged.
        /// </summary>
        public CultureInfoExtensions CurrentCulture
        {
            get { return _currentCulture; }
            set
            {
                if (Equals(_currentCulture, value)) return;

                _currentCulture = value;
                OnPropertyChanged(nameof(CurrentCulture));
                ApplyCulture(value);
            }
        }

        private string _privateSiteName = string.Empty;
        public string PrivateSiteName
        {
            get => _privateSiteName;
            set
            {
                if (string.Equals(_privateSiteName, value, StringComparison.Ordinal)) return;
                _privateSiteName = value;
                OnPropertyChanged(nameof(PrivateSiteName));
            }
        }

        private string _privateSitePTT = string.Empty;
        public string PrivateSitePTT
        {
            get => _privateSitePTT;
            set
            {
                if (string.Equals(_privateSitePTT, value, StringComparison.Ordinal)) return;
                _privateSitePTT = value;
                OnPropertyChanged(nameof(PrivateSitePTT));
            }
        }

        private string _privateSiteArchive = string.Empty;
        public string PrivateSiteArchive
        {
            get => _privateSiteArchive;
            set
            {
                if (string.Equals(_privateSiteArchive, value, StringComparison.Ordinal)) return;
                _privateSiteArchive = value;
                OnPropertyChanged(nameof(PrivateSiteArchive));
            }
        }

        private string _privateSiteIXNENIX = string.Empty;
        public string PrivateSiteIXNENIX
        {
            get => _privateSiteIXNENIX;
            set
            {
                if (string.Equals(_privateSiteIXNENIX, value, StringComparison.Ordinal)) return;
                _privateSiteIXNENIX = value;
                OnPropertyChanged(nameof(PrivateSiteIXNENIX));
            }
        }

        private string _addNewPrivateSiteLbl = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.AddNewPrivateSite_Lbl));
        public string AddNewPrivateSiteLbl
        {
            get => _addNewPrivateSiteLbl;
            set
            {
                if (string.Equals(_addNewPrivateSiteLbl, value, StringComparison.Ordinal)) return;
                _addNewPrivateSiteLbl = value;
                OnPropertyChanged(nameof(AddNewPrivateSiteLbl));
            }
        }

        private bool _isPrivateSiteDetailsVisible;
        public bool IsPrivateSiteDetailsVisible
        {
            get => _isPrivateSiteDetailsVisible;
            set
            {
                if (_isPrivateSiteDetailsVisible == value) return;
                _isPrivateSiteDetailsVisible = value;
                OnPropertyChanged(nameof(IsPrivateSiteDetailsVisible));
            }
        }

        private bool _isChangePasswordVisible;
        public bool IsChangePasswordVisible
        {
            get => _isChangePasswordVisible;
            set
            {
                if (_isChangePasswordVisible == value) return;
                _isChangePasswordVisible = value;
                OnPropertyChanged(nameof(IsChangePasswordVisible));
            }
        }

        private bool _IsInEditPrivateSiteMode;
        public bool IsInEditPrivateSiteMode
        {
            get => _IsInEditPrivateSiteMode;
            set
            {
                if (_IsInEditPrivateSiteMode == value) return;
                _IsInEditPrivateSiteMode = value;
                OnPropertyChanged(nameof(IsInEditPrivateSiteMode));
            }
        }

        /// <summary>
        /// A single instance for the whole view model; OnPasswordError fills in its address and
        /// strength flag, and the panel edits its fields.
        /// </summary>
        private ChangePassword _changePassword = new ChangePassword();
        public ChangePassword ChangePasswordDetails
        {
            get => _changePassword;
            set
            {
                if (Equals(_changePassword, value)) return;
                _changePassword = value;
                OnPropertyChanged(nameof(ChangePasswordDetails));
            }
        }

        /// <summary>
        /// Arabic gets the Gregorian calendar and national digit shapes. Flow direction and the
        /// short-time format are set on UIElements before LanguageChanged is published; then the
        /// culture name is stored under LANGUAGE_KEY and the brand file is saved. Thread cultures
        /// are set once on the UI thread and again on the calling thread, and if the second attempt
        /// throws it is repeated on the UI thread.
        /// </summary>
        private void ApplyCulture(CultureInfo culture)
        {
            if (culture != null)
            {
                if (culture.Name == "ar")
                {
                    culture.DateTimeFormat.Calendar = new GregorianCalendar();
                    culture.NumberFormat.DigitSubstitution = DigitShapes.NativeNational;
                }
                UIElements.FlowDirection = culture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
                UIElements.ShortTimeStringFormat = culture.DateTimeFormat.ShortTimePattern;

                ThreadAwareBindableBase.OnUiThread(() =>
                {
                    AccessControlHelper.SetCulturesByGivenCulture(culture);
                });

                EventService.GetEvent<LanguageChanged>().Publish();

                Application.Current.Resources[LANGUAGE_KEY] = culture.Name;
                AccessControlHelper.SaveBrandFile();
                try
                {
                    AccessControlHelper.SetCulturesByGivenCulture(culture);
                }
                catch (Exception)
                {
                    ThreadAwareBindableBase.OnUiThread(() =>
                    {
                        AccessControlHelper.SetCulturesByGivenCulture(culture);
                    });
                }
            }
        }

        private bool _addNewMode;
        public bool AddNewMode
        {
            get { return _addNewMode; }
            set
            {
                if (_addNewMode == value) return;
                _addNewMode = value;
                OnPropertyChanged(nameof(AddNewMode));
            }
        }

        /// <summary>
        /// Private sites first, then the public ones that DownloadSites appends; the collection is
        /// replaced and changed through CurrentDispatcher.
        /// </summary>
        private ObservableCollection<Site> _sites;
        public ObservableCollection<Site> Sites
        {
            get { return _sites; }
            set
            {
                if (Equals(_sites, value)) return;
                _sites = value;
                OnPropertyChanged(nameof(Sites));
            }
        }

        /// <summary>
        /// Stored on DispatcherInfoService.StoredDetails, not in this class. The setter turns
        /// add-new mode off, blanks the password of a profile that doesn't remember it, picks one
        /// of two edition strings from CanWfm, and reapplies the profile's date format to the
        /// current culture.
        /// </summary>
        public UserProfileStoredDetails SelectedProfile
        {
            get { return DispatcherInfoService.StoredDetails; }
            set
            {
                if (Equals(SelectedProfile, value)) return;

                AddNewMode = false;

                if (value != null && !value.RememberPassword)
                {
                    value.Password = string.Empty;
                }

                DispatcherInfoService.StoredDetails = value;
                DispatcherInfoService.Mdc2000or5000 = DispatcherInfoService.StoredDetails.CanWfm
                                                          ? "MDC5000"
                                                          : "MDC2000";
                UpdateDatetimeFormatAfterStoredDetailsWasUpdated();
                
                OnPropertyChanged(nameof(SelectedProfile));
            }
        }

        public string Version
        {
            get => _version;
            set
            {
                if (string.Equals(_version, value, StringComparison.Ordinal)) return;
                _version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        public DelegateCommand LoginCommand { get; }
        public DelegateCommand<UserProfileStoredDetails> ProfileSelectedCommand { get; }
        public DelegateCommand AddProfileCommand { get; }

        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value) return;
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public DelegateCommand AddNewPrivateSiteCommand { get; }
        private DelegateCommand _savePrivateSiteCommand;
        public DelegateCommand SavePrivateSiteCommand
        {
            get => _savePrivateSiteCommand;
            set
            {
                if (Equals(_savePrivateSiteCommand, value)) return;
                _savePrivateSiteCommand = value;
                OnPropertyChanged(nameof(SavePrivateSiteCommand));
            }
        }

        private DelegateCommand _updatePassword;
        public DelegateCommand UpdatePassword
        {
            get => _updatePassword;
            set
            {
                if (Equals(_updatePassword, value)) return;
                _updatePassword = value;
                OnPropertyChanged(nameof(UpdatePassword));
            }
        }

        public DelegateCommand BackToRegularLoginWindowCommand { get; }
        public DelegateCommand<object> EditPrivateSiteCommand { get; }
        public DelegateCommand<object> DeletePrivateSiteCommand { get; }

        string _busyContent;
        private string _version;

        public string BusyContent
        {
            get => _busyContent;
            set
            {
                if (string.Equals(_busyContent, value, StringComparison.Ordinal)) return;
                _busyContent = value;
                OnPropertyChanged(nameof(BusyContent));
            }
        }

        private ObservableCollection<UserProfileStoredDetails> _profiles;
        public ObservableCollection<UserProfileStoredDetails> Profiles
        {
            get { return _profiles; }
            set
            {
                if (Equals(_profiles, value)) return;
                _profiles = value;
                OnPropertyChanged(nameof(Profiles));
            }
        }

        public Task LoginTask { get; }
        public ICommand DeleteCommand { get; }

        /// <summary>
        /// Dispatcher through which Sites is replaced and changed; nothing in this class sets it.
        /// </summary>
        private Dispatcher _currentDispatcher;
        public Dispatcher CurrentDispatcher
        {
            get { return _currentDispatcher; }
            set
            {
                if (Equals(_currentDispatcher, value)) return;
                _currentDispatcher = value;
                OnPropertyChanged(nameof(CurrentDispatcher));
            }
        }

        /// <summary>
        /// Returns a public site named after the CompanyName resource, using the PinCodes.Addresses
        /// entry for the registered pin as its PTT server and empty archive and REST addresses. For
        /// one pin value it returns null, which makes DownloadSites fetch the public list instead.
        /// </summary>
        private Site GetBrandedPublicSite()
        {
            var companyName = Application.Current.Resources["CompanyName"] as string;

            var authPin = PinCodes.GetRegistered();
            if (authPin == "9898") return null;

            var iproUri = PinCodes.Addresses[authPin];

            return new Site(companyName, iproUri, "", "", false);
        }

        /// <summary>
        /// Rebuilds Sites from the stored private sites, then appends public sites. The public part
        /// is the branded site when there is one; otherwise the downloaded list; or, if the
        /// download fails, the distinct sites of stored profiles that aren't private. The final
        /// append is in the outer finally, so it also runs after the early return for the branded
        /// site.
        /// </summary>
        private async void DownloadSites()
        {
            await ThreadAwareBindableBase.OnOtherThreadAsync(CurrentDispatcher, () =>
            {
                Sites = new ObservableCollection<Site>(_privateSitesStorage);
            });

            var publicSites = new List<Site>();

            try
            {
                var brandedPublicSite = GetBrandedPublicSite();
                if (brandedPublicSite != null)
                {
                    publicSites.Add(brandedPublicSite);
                    return;
                }

                // The public site list is fetched from this address as JSON.
                var uri = "http://download.example/mdc2000/index.js";
                using (var httpClient = new HttpClient())
                {
                    HttpResponseMessage response = null;

                    try
                    {
                        response = await httpClient.GetAsync(uri);

                        if (!response.IsSuccessStatusCode)
                        {
                            LoggerHelper.Error("failed to download sites at first trial. " + response.StatusCode);
                            var cts = new CancellationTokenSource();
                            // Races a one-second delay against a loop that repeats the request
                            // until it succeeds. Whichever finishes first ends the wait, and
                            // Cancel then stops the loop or its pending request. response holds
                            // the last answer seen, which the checks below read.
                            var task = await Task.WhenAny(Task.Delay(TimeSpan.FromSeconds(1), cts.Token), Task.Run(async () =>
                            {
                                while (!response.IsSuccessStatusCode && !cts.IsCancellationRequested)
                                {
                                    response = await httpClient.GetAsync(uri, cts.Token);
                                }
                            }, cts.Token)).ConfigureAwait(true);
                            cts.Cancel();
                        }

                        if (response.IsSuccessStatusCode)
                        {
                            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                            var fetchedSites =
                                JsonConvert.DeserializeObject<List<Site>>(content,
                                    new JsonSerializerSettings
                                    {
                                        ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
                                    });

                            fetchedSites = fetchedSites.Where(site => !site.Name.StartsWith("Test")).ToList();

                            if (fetchedSites != null)
                            {
                                LoggerHelper.Trace("Downloaded sites: " + string.Join(".", fetchedSites.Select(s => s.ToString())));
                                publicSites.AddRange(fetchedSites);

                                // Links profiles to downloaded sites. A profile with no site but
                                // with a server gets the site whose PTT server matches, and is
                                // saved when one is found. A profile with a site gets the
                                // downloaded site of the same name if there is one, without being
                                // saved.
                                foreach (var userP in Profiles)
                                {
                                    if (userP.Site == null && !string.IsNullOrEmpty(userP.Server))
                                    {
                                        userP.Site = fetchedSites.FirstOrDefault(s => s.PTTServer.Equals(userP.Server));
                                        if (userP.Site != null)
                                            _profilesStorage.Update(userP);
                                    }
                                    else
                                    {
                                        if (userP.Site != null)
                                            userP.Site = fetchedSites.FirstOrDefault(s => s.Name.Equals(userP.Site.Name)) ?? userP.Site;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Error(ex.Message + "failed to download sites from Uri:" + uri);
                    }
                    finally
                    {
                        // Runs after any failure above, including a thrown request. Sites equal to
                        // a stored private site are left out of the fallback, so they aren't
                        // listed twice.
                        if (response == null || !response.IsSuccessStatusCode)
                        {
                            LoggerHelper.Error("download sites failed. will try retrieve public sites from stored Profiles. Status code: " + response?.StatusCode);
                            var profileSites = Profiles?.Select(p => p.Site).Where(s => s != null).Distinct() ?? new List<Site>();
                            publicSites.AddRange(profileSites.Except(_privateSitesStorage));
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                LoggerHelper.Error("fail", ex1);
            }
            finally
            {
                // The append goes through CurrentDispatcher; errors raised there are logged and go
                // no further.
                try
                {
                    await ThreadAwareBindableBase.OnOtherThreadAsync(CurrentDispatcher, () =>
                    {
                        Sites.AddRange(publicSites);
                    });
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex);
                }
            }
        }

        /// <summary>
        /// A null selection becomes a blank profile, so the view never sets SelectedProfile to
        /// null.
        /// </summary>
        private void ExecuteProfileSelectedCommand(UserProfileStoredDetails obj)
        {
            SelectedProfile = obj ?? new UserProfileStoredDetails { UserSipName = string.Empty };
        }

        /// <summary>
        /// Acts only after a Yes. It removes the profile from storage and from the list; if that
        /// profile was selected, the first remaining profile or a blank one takes its place.
        /// Add-new mode turns on when no profiles remain.
        /// </summary>
        private async Task DeleteUserAsync(UserProfileStoredDetails user)
        {
            if (await UserInteractionHelper.ShowMessageAsync(LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.RemoveUserProfileConfirmation_Txt)),
                       LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.ConfirmationTitle)), UserMessageOption.YesNo).ConfigureAwait(true) != MessageBoxResult.Yes)
                return;

            _profilesStorage.Delete(user);
            Profiles.Remove(user);

            if (SelectedProfile == user)
            {
                SelectedProfile = Profiles.FirstOrDefault() ?? new UserProfileStoredDetails { UserSipName = string.Empty };
            }

            AddNewMode = !Profiles.Any();
        }

        private void ExecuteAddProfileCommand()
        {
            SelectedProfile = new UserProfileStoredDetails
            {
                UserSipName = string.Empty
            };
            // Set after SelectedProfile, because the SelectedProfile setter turns add-new mode
            // off.
            AddNewMode = true;
        }

        /// <summary>
        /// Turns a sign-in problem into a message. A DenialReason gets the denial text plus a part
        /// for that reason. A CoreInitError gets the failure text, except a device-id problem,
        /// which signs out, drops the state handler and starts a fresh login. A UIOverallState,
        /// which CompleteLogin sends on denial, gets the no-response text followed by the PTT
        /// server.
        /// </summary>
        private async void OnSignInError(Enum reason)
        {
            // Cleared first, so that the retry below and any later login are not refused by
            // LoginAsync's busy guard.
            IsBusy = false;
            var message = string.Empty;

            if (reason is DenialReason)
            {
                message = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.SignInDenial_Msg));
                switch ((DenialReason) reason)
                {
                    case DenialReason.DR_BAD_PASSWORD:
                        message += LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.WrongPassword));
                        break;
                    case DenialReason.DR_BAD_USER_ID:
                        message += LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.UnrecognizedUser_Msg));
                        break;
                    case DenialReason.DR_LOGIN_FROM_BAD_IP_START:
                        message += LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.BlockedUser));
                        LoggerHelper.Fatal(SelectedProfile.UserSipName + "  blocked from IPRS server");
                        break;
                    default:
                        message += reason.ToString();
                        break;
                }
            }
            else if (reason is CoreInitError)
            {
                message = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.SignInFailed_Msg));
                if ((CoreInitError) reason == CoreInitError.CIE_DEVICE_ID_PROBLEM)
                {
                    LoggerHelper.Error(CoreInitError.CIE_DEVICE_ID_PROBLEM.ToString());

                    _ptxService.SignOut();
                    EventService.GetEvent<PTXStateArrived>().Unsubscribe(CompleteLogin);
                    await LoginAsync().ConfigureAwait(false);
                }
                else
                {
                    message += reason.ToString();
                }
            }
            else if (reason is UIOverallState)
            {
                message = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.NoRes_Msg)) + SelectedProfile?.Site?.PTTServer;
            }

            // The constructor skips DownloadSites when it logs in automatically, so the site list
            // is loaded here when that login fails. IsAutoLogin may reselect the restarted profile
            // along the way.
            if (IsAutoLogin())
                Task.Factory.StartNew(DownloadSites);

            // The message is also shown for the device-id retry, holding only the failure text.
            UserInteractionHelper.ShowInfoMessageAsync(message, LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.SignInErr_Title)));
        }

        /// <summary>
        /// Builds the title and message for a password denial. An expired password may also open
        /// the change-password panel and query whether a strong password is needed.
        /// </summary>
        private async void OnPasswordError((DenialReason reason, string message, uint failuresLimit, uint failuresOccurred) obj)
        {
            IsBusy = false;

            var message = string.Empty;
            var title = string.Empty;

            switch (obj.reason)
            {
                case DenialReason.DR_BAD_PASSWORD:
                    // The counts are unsigned. A limit of 5 with 3 failures leaves 2 and shows the
                    // attempt message, while 5 failures out of 5 leaves 0 and jumps to the
                    // locked-account case.
                    var failuresLeft = obj.failuresLimit - obj.failuresOccurred;
                    if (failuresLeft == 0) goto case DenialReason.DR_BLOCKED_USER;

                    var wrongPasswordAttempt = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.WrongPassAttempt_Part1_Msg));
                    var failuresLimitMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.WrongPassAttempt_Part2_Msg));
                    var failuresLeftMessage = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.WrongPassAttempt_Part3_Msg));

                    message += $"{wrongPasswordAttempt} {obj.failuresLimit} {failuresLimitMessage}{Environment.NewLine}{Environment.NewLine}{failuresLeftMessage} {failuresLeft}";
                    title = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.UsernameOrPassError_Title));
                    break;
                case DenialReason.DR_BAD_PASSWORD_EXPIRED:
                    title = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.InvalidPasswordError_Title));
                    message = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.PasswordExpired_Lbl));
                    if (!string.IsNullOrEmpty(obj.message))
                    {
                        bool endsWithPort = false;
                        int colonIndex = obj.message.LastIndexOf(":", StringComparison.Ordinal);
                        if (colonIndex > 0 && colonIndex < obj.message.Length && int.TryParse(obj.message.Substring(colonIndex + 1), out int port))
                        {
                            endsWithPort = true;
                        }
                        if (endsWithPort)
                        {
                            if (obj.message.StartsWith("HTTP://", StringComparison.OrdinalIgnoreCase) ||
                                obj.message.StartsWith("HTTPS://", StringComparison.OrdinalIgnoreCase))
                            {
                                IsChangePasswordVisible = true;
                                ChangePasswordDetails.IxnenixAddress = obj.message;
                                // Every outcome of this query leaves the switch through break, so
                                // the expired-password message is shown next to the panel. If the
                                // query fails, IsNeedStrong keeps its previous value.
                                var request = new HttpRequestMessage(HttpMethod.Get, ChangePasswordDetails.IxnenixAddress + "/api/subscriber/strongPassword/" + SelectedProfile.UserSipName);
                                using (var httpClient = new HttpClient())
                                {
                                    try
                                    {
                                        var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                                        if (response.IsSuccessStatusCode)
                                        {
                                            using (var sr = new StreamReader(await response.Content.ReadAsStreamAsync().ConfigureAwait(false)))
                                            using (var reader = new JsonTextReader(sr))
                                            {
                                                var serializer = new JsonSerializer();
                                                var responsObj = serializer.Deserialize<IsStrongPasswordResponse>(reader);
                                                ChangePasswordDetails.IsNeedStrong = responsObj?.IsNeedStrongPass ?? false;
                                            }
                                            break;
                                        }

                                        var respons = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                                        LoggerHelper.Error("fail to get if need strong pass:" + respons);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerHelper.Error("fail to get if need strong pass:" + ex.Message);
                                        break;
                                    }
                                }
                            }

                            // Reached only for an address that ends with a port but doesn't start
                            // with http or https.
                            message = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.WrongChangePassAddress_Msg));
                        }
                    }
                    break;
                case DenialReason.DR_BLOCKED_USER:
                    title = "Account locked";
                    message += LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.BlockedUser));
                    LoggerHelper.Fatal(SelectedProfile.UserSipName + "  Account locked");
                    break;
                default:
                    message += obj.reason.ToString();
                    break;
            }

            UserInteractionHelper.ShowInfoMessageAsync(message, title);
        }

        /// <summary>
        /// Handles each PTX state while a login is in progress, and every state updates the busy
        /// text. Logged in finishes the login once: it publishes SignedInCompleted, starts both
        /// device links in the background and completes LoginTask, then saves the profile and
        /// records its Id as the last one signed in. Denied signs out, unsubscribes and reports
        /// through OnSignInError.
        /// </summary>
        private void CompleteLogin(UIOverallState state)
        {
            BusyContent = state.FriendlyString() + "...";

            if (state == UIOverallState.UIOS_LOGGED_IN)
            {
                // A repeated logged-in state that arrives after completion is ignored.
                if (_loginTcs.Task.IsCompleted) return;

                EventService.GetEvent<PTXStateArrived>().Unsubscribe(CompleteLogin);

                BusyContent = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.LoadIPRSdata_Lbl)) + "...";

                DispatcherInfoService.IsIPRSLoggedIn = true;
                DispatcherInfoService.PttServerVersion = _ptxService.GetPTTServerVersion();
                EventService.GetEvent<SignedInCompleted>().Publish();

                // The device links run in the background, so a missing device doesn't hold up the
                // app start.
                ConnectAPTTDevice().RunInBackground();
                ConnectCH340Device().RunInBackground();

                BusyContent = LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.StartingApp_lbl));

                _loginTcs.TrySetResult(true);

                _profilesStorage.Update(DispatcherInfoService.StoredDetails);
                // The last-profile record is created on the first login and reused afterwards, so
                // storage keeps a single entry.
                if (_singleStoredProfileId == null)
                {
                    _singleStoredProfileId = new SavedProfileId { ProfileId = SelectedProfile.Id };
                }
                else
                {
                    _singleStoredProfileId.ProfileId = SelectedProfile.Id;
                }
                _lastIdStorage.Update(_singleStoredProfileId);
            }
            else if (state == UIOverallState.UIOS_DENIED)
            {
                _ptxService.SignOut();
                EventService.GetEvent<PTXStateArrived>().Unsubscribe(CompleteLogin);
                OnSignInError(state);
            }
        }

        /// <summary>
        /// Applies the profile's short-date preference to the current culture: DDMMYYYY gives
        /// dd/MM/yyyy, and any other value except UseApplicationDefault gives MM/dd/yyyy. The
        /// UIElements date formats are rebuilt from the culture every time, using the short time
        /// pattern, or the long time pattern for the millisecond variant.
        /// </summary>
        private void UpdateDatetimeFormatAfterStoredDetailsWasUpdated()
        {

            var culture = CurrentCulture;

            if (culture == null) return;

            var format = DispatcherInfoService.StoredDetails?.ShortDatePattern;

            if (format != null && format != ShortDatePatterns.UseApplicationDefault)
            {
                culture.DateTimeFormat.ShortDatePattern =
                    (format == ShortDatePatterns.DDMMYYYY) ? "dd/MM/yyyy" : "MM/dd/yyyy";
            }

            UIElements.DateTimeStringFormat = culture.DateTimeFormat.ShortDatePattern + " " + culture.DateTimeFormat.ShortTimePattern;
            UIElements.DateTimeStringFormatWithMili = culture.DateTimeFormat.ShortDatePattern + " " + culture.DateTimeFormat.LongTimePattern;
            UIElements.ShortDateStringFormat = culture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Kept as fields so that the Shutdown handlers can close them.
        /// </summary>
        SerialPort _serialPort;
        private BluetoothClient _btClient;

        /// <summary>
        /// Looks up serial devices whose name matches the WMI query and connects only when exactly
        /// one is found. The port number is cut from between "(COM" and the next ")" in the device
        /// name, so a name ending in "(COM5)" opens COM5 at 9600 baud, 8 data bits, no parity and
        /// one stop bit. The port is closed on the Shutdown event.
        /// </summary>
        async Task ConnectCH340Device()
        {
            // Yields first, so the WMI query and the port opening continue off the caller's
            // thread.
            await Task.Delay(1).ConfigureAwait(false);
            try
            {
                var entityCollection = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%USB-SERIAL CH340%'").Get();
                var ch340Devices = entityCollection.OfType<ManagementObject>().ToList();

                if (ch340Devices.Count == 1)
                {
                    var name = ch340Devices.First()["Name"].ToString();

                    var startString = "(COM";
                    var endChar = ')';
                    var startIndex = name.IndexOf(startString, StringComparison.Ordinal) + startString.Length;
                    var endIndex = name.IndexOf(endChar, startIndex);

                    // A name without a closing parenthesis takes the rest of the name; a result
                    // that isn't a number means the port is never opened.
                    if (endIndex == -1)
                        endIndex = name.Length;

                    var portnum = name.Substring(startIndex, endIndex - startIndex);

                    if (int.TryParse(portnum, out int res))
                    {
                        _serialPort = new SerialPort(startString.TrimStart('(') + portnum, 9600, Parity.None, 8, StopBits.One)
                        {
                            Handshake = Handshake.None
                        };

                        _serialPort.DataReceived += OnSerialPortDataReceived;
                        _serialPort.Open();

                        LoggerHelper.Info("CH340 device connected");

                        EventService.GetEvent<Shutdown>().Subscribe((DeferralSource _) => _serialPort.Close(), ThreadOption.PublisherThread);
                    }
                }
                else
                    LoggerHelper.Info("CH340 device not found, result count=" + ch340Devices.Count);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("fail to connect CH340 device, " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Data containing 0 publishes a release and data containing 1 publishes a press; when both
        /// appear in one read, 0 wins.
        /// </summary>
        private void OnSerialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var data = ((SerialPort)sender).ReadExisting();

            if (data.Contains("0"))
                EventService.GetEvent<PTTButtonExternalDevice>().Publish(false);
            else if (data.Contains("1"))
                EventService.GetEvent<PTTButtonExternalDevice>().Publish(true);
        }

        /// <summary>
        /// Runs only when a Bluetooth radio is present and not powered off. It finds the device by
        /// name prefix, connects to its serial-port service and reads text until the link ends,
        /// publishing button presses and releases. A connect or read error shows a connection
        /// message, and the loop ending shows a device-removed message. Nothing reconnects
        /// afterwards.
        /// </summary>
        private async Task ConnectAPTTDevice()
        {
            if (BluetoothRadio.IsSupported && !BluetoothRadio.PrimaryRadio.Mode.Equals(RadioMode.PowerOff))
            {
                // Yields first, so the blocking discovery and the read loop continue off the
                // caller's thread.
                await Task.Delay(1).ConfigureAwait(false);

                var device = FindBluetoothDevice("APTT");
                if (device != null)
                {
                    LoggerHelper.Debug("device found");

                    LoggerHelper.Debug("trying to connect");
                    try
                    {
                        using (var client = _btClient = new BluetoothClient())
                        {
                            device.SetServiceState(BluetoothService.SerialPort, true);
                            _btClient.Connect(device.DeviceAddress, BluetoothService.SerialPort);

                            EventService.GetEvent<Shutdown>().Subscribe((DeferralSource _) => _btClient.Close(), ThreadOption.PublisherThread);

                            LoggerHelper.Debug("device connected, inputStatus=0");

                            // count goes up on each press and down on each release. The loop ends
                            // when count reaches -3, or after more than three reads in a row
                            // return no text. Each '+'-separated chunk counts by its last
                            // character, so "+P+R" gives a press and then a release.
                            int count = 0;
                            int noise = 0;
                            using (NetworkStream nws = _btClient.GetStream())
                            {
                                do
                                {
                                    byte[] data = new byte[1024];
                                    int readBytes = nws.Read(data, 0, data.Length);
                                    string text = System.Text.Encoding.ASCII.GetString(data, 0, readBytes);
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        noise = 0;
                                        foreach (var buttonEvent in text.Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Last()))
                                        {
                                            if (buttonEvent.Equals('P'))
                                            {
                                                count++;
                                                EventService.GetEvent<PTTButtonExternalDevice>().Publish(true);
                                            }
                                            else if (buttonEvent.Equals('R'))
                                            {
                                                count--;
                                                EventService.GetEvent<PTTButtonExternalDevice>().Publish(false);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        noise++;
                                    }
                                }
                                while (count != -3 && noise <= 3);

                                // count == -3 means the loop ended normally; otherwise the
                                // empty-read limit ended it.
                                LoggerHelper.Debug("device closed with " + (count == -3 ? "Normally" : "continuously wrong input"));                         

                                _btClient.Close();

                                UserInteractionHelper.PushToWindow(new ValueTuple<string, string, UserMessageOption>(LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.DeviceErrRemoved_Msg)),
                                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.DeviceErr_Title)), UserMessageOption.Ok));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Debug("connection failed: " + ex.Message);
                        LoggerHelper.Debug("current implementation won't connect back");

                        UserInteractionHelper.PushToWindow(new ValueTuple<string, string, UserMessageOption>(LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.DeviceErrConnect_Msg)),
                            LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.DeviceErr_Title)), UserMessageOption.Ok));
                    }

                    return;
                }

                LoggerHelper.Debug("device not found");
                return;
            }
            LoggerHelper.Trace("bluetooth adapter is powered off");
        }

        /// <summary>
        /// Runs a five-second inquiry and returns the first discovered device whose name starts
        /// with name. Discovery errors are logged and give null.
        /// </summary>
        private BluetoothDeviceInfo FindBluetoothDevice(string name)
        {
            BluetoothDeviceInfo device = null;
            using (var client = new BluetoothClient())
            {
                try
                {
                    client.InquiryLength = TimeSpan.FromSeconds(5);
                    device = client.DiscoverDevices(int.MaxValue, true, true, false).FirstOrDefault(d => d.DeviceName.StartsWith(name));
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error("FindBluetoothDevice error ", ex);
                }
                finally
                {
                    client.Close();
                }
            }

            return device;
        }

        /// <summary>
        /// Checks run in order: a busy guard against double presses, the rename prompt, the
        /// duplicate-profile check, then the PTT server. Only after them is CompleteLogin
        /// subscribed, and it is subscribed before SignIn so that no state event is missed. SignOut
        /// first ends any previous session.
        /// </summary>
        private async Task LoginAsync()
        {

            if (IsBusy)
            {
                LoggerHelper.Debug("double button press");
                return;
            }
            #region HACK

            var checkForExisitng = false;
            // A changed SIP name on a saved profile asks what to do. Yes renames the profile in
            // place and then checks for duplicates. No gives the old profile its old name back and
            // starts a new profile that carries the typed name, password and site. Cancel restores
            // the old name and stops.
            if (!string.IsNullOrEmpty(SelectedProfile.PreviousSipName) && SelectedProfile.PreviousSipName != SelectedProfile.UserSipName)
            {
                var res = await UserInteractionHelper.ShowMessageAsync(
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditExistingUserProfileConfirmation_Part1_Txt)) + "\n" +
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditExistingUserProfileConfirmation_Part2_previousName_Txt)) + " " + SelectedProfile.PreviousSipName + "\n" +
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditExistingUserProfileConfirmation_Part3_newName_Txt)) + " " + SelectedProfile.UserSipName + "\n" +
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditExistingUserProfileConfirmation_Part4_notDeleteSettings_Txt)) + "\n" +
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditExistingUserProfileConfirmation_Part5_yes_Txt)) + "\n" +
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditExistingUserProfileConfirmation_Part6_no_Txt)) + "\n" +
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.EditExistingUserProfileConfirmation_Part7_cancel_Txt)),
                    LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.ConfirmationTitle)), UserMessageOption.YesNoCancle).ConfigureAwait(true);

                switch (res)
                {
                    case MessageBoxResult.Yes:
                        //simply user name change
                        checkForExisitng = true;
                        break;
                    case MessageBoxResult.No:
                        var newName = SelectedProfile.UserSipName;
                        var oldPassword = SelectedProfile.Password;
                        var oldSite = SelectedProfile.Site;

                        SelectedProfile.UserSipName = SelectedProfile.PreviousSipName;
                        // ExecuteAddProfileCommand replaces SelectedProfile and turns add-new mode
                        // on, so the values are saved before the call and copied onto the new
                        // profile after it.
                        ExecuteAddProfileCommand();
                        SelectedProfile.UserSipName = newName;
                        SelectedProfile.Password = oldPassword;
                        SelectedProfile.Site = oldSite;
                        break;
                    default:
                        SelectedProfile.UserSipName = SelectedProfile.PreviousSipName;
                        return; //back to login window
                }
            }

            if (AddNewMode || checkForExisitng)
            {
                // A profile counts as existing when its PreviousSipName equals the typed name and
                // its site name matches. Yes switches to that profile, No returns to the window,
                // and any other answer goes on with the current profile.
                var existingProfile = Profiles.FirstOrDefault(n => n.PreviousSipName == SelectedProfile.UserSipName && n.Site?.Name == SelectedProfile.Site?.Name);
                if (existingProfile != null)
                {
                    var confirmation = await UserInteractionHelper.ShowMessageAsync(
                        LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.ExistingProfile_Message)),
                        LocalizeMarkupExtension.Localize<string>(nameof(LocalizedResource.ExistingProfile_Caption)), UserMessageOption.YesNo).ConfigureAwait(true);

                    if (confirmation == MessageBoxResult.Yes)
                        SelectedProfile = existingProfile;

                    else if (confirmation == MessageBoxResult.No)
                        return; //back to login window
                }
            }

#endregion
            // Without a PTT server there is nothing to sign in to, so the attempt is logged and
            // dropped without any message to the user.
            if (string.IsNullOrEmpty(SelectedProfile?.Site?.PTTServer))
            {
                LoggerHelper.Error("can't try login, no ptt server entered");
                return;
            }

            EventService.GetEvent<PTXStateArrived>().Subscribe(CompleteLogin, ThreadOption.UIThread);
            IsBusy = true;
            _ptxService.SignOut();
            _ptxService.SignIn(SelectedProfile as IUserProfileStoredDetails);
        }
    }
}
