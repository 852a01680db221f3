/*
 * View model behind the settings screen. Most properties read and write fields of
 * DispatcherInfo.StoredDetails and may also push the change to the logger, sound helper, PTX
 * service or map events. Branding values (splash, background, icon, company name, opacity) live in
 * Application.Current.Resources: ReadCurrentResourceValues loads them into private fields, and
 * their setters write back through SaveUIValue, which ends by saving the brand file. GPS rate and
 * expiration use a staged value that only takes effect when an apply command copies it over. The
 * constructor must set DispatcherInfo before anything reads StoredDetails, and ExecuteStore passes
 * the edited details to the storage service.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Windows;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Storage;
using Infrastructure.Common.UIControls.Windows;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Commands;
using DelegateCommand = Prism.Commands.DelegateCommand;
using Telerik.Windows.Controls;

namespace MDC2000
{
    // ReSharper disable once ClassTooBig
    // ReSharper disable once ClassNeverInstantiated.Global
    public class SettingsViewModel : BaseViewModel
    {
        #region fields
        /// <summary>
        /// Keys into Application.Current.Resources under which the branding values are kept; reads,
        /// writes and SetOpacity must use the same keys.
        /// </summary>
        private const string SPLASH_KEY = "SplashImageURL";
        private const string BACKGROUND_KEY = "BackgroundImageURL";
        private const string OPACITY_KEY = "BackgroundImageOpacity";
        private const string COMPANY_NAME_KEY = "CompanyName";
        private const string ICON_KEY = "MTIconBitmap";

        /// <summary>
        /// Owns the current theme name; CurrentTheme only forwards to it and keeps no copy.
        /// </summary>
        private readonly IThemeService _themeService;
        /// <summary>
        /// Local copies of the branding paths, filled by ReadCurrentResourceValues and passed by
        /// ref to path validation in SaveUIValue, which may rewrite them.
        /// </summary>
        private string _splashUrl;
        private string _backgroundUrl;
        private readonly IPTXService _ptxService;
        private readonly IStorage<UserProfileStoredDetails> _storeService;
        private string _iconUrl;
        private string _companyName;
        private IDispatcherInformationService _dispatcherInformationService;
        /// <summary>
        /// Staged GPS values that the user edits; GpsRate and GpsRateExpiration change only when
        /// the matching apply command runs.
        /// </summary>
        private int _tempGpsRate;
        private bool _isTempGpsRateShown;
        private int _tempGpsRateExpiration;
        private bool _isTempGpsRateExpirationShown;
        private IWfmProxyService _wfmProxyService;
        #endregion

        #region properties
        public string CurrentPtxRecordedDirectory
        {
            get => DispatcherInfo.StoredDetails.RecordedDirectoryPath;
            set
            {
                // Compared before the separator is appended, so a value without a trailing
                // separator never equals the stored one and goes through the permission check
                // again.
                if (string.Equals(CurrentPtxRecordedDirectory, value, StringComparison.Ordinal))
                    return;
                var path = value;
                // Makes sure the stored path ends with a separator, e.g. "D:\Rec" is stored as
                // "D:\Rec\" on Windows.
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    path = path + Path.DirectorySeparatorChar;
                // On failed permissions the stored path stays as it was, but the change notice
                // below still fires so the bound control shows the stored value again instead of
                // the rejected text.
                if (AccessControlHelper.CheckFolderPermissions(path)) DispatcherInfo.StoredDetails.RecordedDirectoryPath = path;
                OnPropertyChanged(nameof(CurrentPtxRecordedDirectory));
            }
        }

        /// <summary>
        /// Many properties below read straight through this service's StoredDetails, so replacing
        /// it must refresh all of them.
        /// </summary>
        public IDispatcherInformationService DispatcherInfo
        {
            get => _dispatcherInformationService;
            set
            {
                // Reference or Equals check; assigning the same service again raises no
                // notifications.
                if (Equals(_dispatcherInformationService, value))
                    return;
                _dispatcherInformationService = value;

                // Each property listed here reads DispatcherInfo.StoredDetails; CurrentTheme, the
                // branding URLs and Opacity are not listed because they do not depend on this
                // service.
                OnPropertyChanged(nameof(CurrentPtxRecordedDirectory));
                OnPropertyChanged(nameof(GpsRate));
                OnPropertyChanged(nameof(GpsRateExpiration));
                OnPropertyChanged(nameof(RecordingIsChecked));
                OnPropertyChanged(nameof(CurrentLogLevel));
                OnPropertyChanged(nameof(CurrentLogDirectory));
                OnPropertyChanged(nameof(SosAlertsVolume));
                OnPropertyChanged(nameof(ChatVolume));
                OnPropertyChanged(nameof(RttVolume));
                OnPropertyChanged(nameof(IncomingCallRingVolume));
                OnPropertyChanged(nameof(AutoAcceptCalls));
                OnPropertyChanged(nameof(MapMarkerMode));
                OnPropertyChanged(nameof(CurrentShortDatePattern));
                OnPropertyChanged(nameof(TrackingIconSize));
                OnPropertyChanged(nameof(DispatcherInfo));
            }
        }

        /// <summary>
        /// Starts true and is changed only by OnPrivilegesUpdated; the private setter keeps the
        /// view from changing it.
        /// </summary>
        private bool _allowModify = true;
        public bool AllowModify
        {
            get => _allowModify;
            private set
            {
                if (_allowModify == value)
                    return;
                _allowModify = value;
                OnPropertyChanged(nameof(AllowModify));
            }
        }

        public int GpsRate
        {
            // Live value kept in StoredDetails; the staged value in TempGpsRate is copied here by
            // ApplyGpsRateExe.
            get => DispatcherInfo.StoredDetails.GPSDataSendingRate;
            set
            {
                if (GpsRate == value)
                    return;
                DispatcherInfo.StoredDetails.GPSDataSendingRate = value;
                // Tells map listeners that the timing changed; published only on a real change,
                // after StoredDetails is updated and before the UI notice.
                EventService.GetEvent<MapTimespanChanged>().Publish();
                OnPropertyChanged(nameof(GpsRate));
            }
        }

        /// <summary>
        /// Holds the rate being edited; seeded from StoredDetails in the constructor and reset
        /// after each apply.
        /// </summary>
        public int TempGpsRate
        {
            get => _tempGpsRate;
            set
            {
                if (_tempGpsRate == value)
                    return;
                _tempGpsRate = value;
                OnPropertyChanged(nameof(TempGpsRate));
            }
        }

        /// <summary>
        /// Toggled by ShowTempGpsRateCommand and cleared by ApplyGpsRateExe.
        /// </summary>
        public bool IsTempGpsRateShown
        {
            get => _isTempGpsRateShown;
            set
            {
                if (_isTempGpsRateShown == value)
                    return;
                _isTempGpsRateShown = value;
                OnPropertyChanged(nameof(IsTempGpsRateShown));
            }
        }

        /// <summary>
        /// Ten fixed integers from 10 to 9999; the property returns the same list instance each
        /// time.
        /// </summary>
        public List<int> Numbers { get; } = new List<int> {10, 20, 50, 100, 200, 500, 1000, 3000, 5000, 9999};

        public int GpsRateExpiration
        {
            // Stored expiration value; it changes only through ApplyGpsRateExpirationExe or a
            // direct set, and a real change publishes MapTimespanChanged like GpsRate.
            get => DispatcherInfo.StoredDetails.GPSUserSubscribtionExpiration;
            set
            {
                if (GpsRateExpiration == value)
                    return;
                DispatcherInfo.StoredDetails.GPSUserSubscribtionExpiration = value;
                EventService.GetEvent<MapTimespanChanged>().Publish();
                OnPropertyChanged(nameof(GpsRateExpiration));
            }
        }

        /// <summary>
        /// Expiration value being edited, seeded in the constructor from StoredDetails and reset
        /// after each apply.
        /// </summary>
        public int TempGpsRateExpiration
        {
            get => _tempGpsRateExpiration;
            set
            {
                if (_tempGpsRateExpiration == value)
                    return;
                _tempGpsRateExpiration = value;
                OnPropertyChanged(nameof(TempGpsRateExpiration));
            }
        }

        /// <summary>
        /// Toggled by ShowTempGpsRateExpirationCommand and cleared when the staged expiration is
        /// applied.
        /// </summary>
        public bool IsTempGpsRateExpirationShown
        {
            get => _isTempGpsRateExpirationShown;
            set
            {
                if (_isTempGpsRateExpirationShown == value)
                    return;
                _isTempGpsRateExpirationShown = value;
                OnPropertyChanged(nameof(IsTempGpsRateExpirationShown));
            }
        }

        /// <summary>
        /// Kept and exposed for binding only; nothing else in this class calls it.
        /// </summary>
        public IWfmProxyService WfmProxyService
        {
            get => _wfmProxyService;
            set
            {
                if (Equals(_wfmProxyService, value)) return;
                _wfmProxyService = value;
                OnPropertyChanged(nameof(WfmProxyService));
            }
        }
        #endregion

        #region commends
        /// <summary>
        /// Each command has a notifying setter, but the constructor assigns all of them once; only
        /// the two Show commands are get-only.
        /// </summary>
        private DelegateCommand _fileBrowseCommand;
        public DelegateCommand FileBrowseCommand
        {
            get => _fileBrowseCommand;
            set
            {
                if (Equals(_fileBrowseCommand, value))
                    return;
                _fileBrowseCommand = value;
                OnPropertyChanged(nameof(FileBrowseCommand));
            }
        }

        private DelegateCommand _ptxRecordedfilesBrowseCommand;
        public DelegateCommand PtxRecordedFilesBrowseCommand
        {
            get => _ptxRecordedfilesBrowseCommand;
            set
            {
                if (Equals(_ptxRecordedfilesBrowseCommand, value))
                    return;
                _ptxRecordedfilesBrowseCommand = value;
                OnPropertyChanged(nameof(PtxRecordedFilesBrowseCommand));
            }
        }

        private DelegateCommand _storeCommand;
        public DelegateCommand StoreCommand
        {
            get => _storeCommand;
            set
            {
                if (Equals(_storeCommand, value))
                    return;
                _storeCommand = value;
                OnPropertyChanged(nameof(StoreCommand));
            }
        }

        /// <summary>
        /// Takes the checkbox state; a null argument (indeterminate state) is stored as false.
        /// </summary>
        private DelegateCommand<bool?> _defaultIsRecordChangedCommand;
        public DelegateCommand<bool?> DefaultIsRecordChangedCommand
        {
            get => _defaultIsRecordChangedCommand;
            set
            {
                if (Equals(_defaultIsRecordChangedCommand, value))
                    return;
                _defaultIsRecordChangedCommand = value;
                OnPropertyChanged(nameof(DefaultIsRecordChangedCommand));
            }
        }

        private DelegateCommand<bool?> _isAlwaysDefaultOutputDeviceChanged;
        public DelegateCommand<bool?> IsAlwaysDefaultOutputDeviceChangedCommand
        {
            get => _isAlwaysDefaultOutputDeviceChanged;
            set
            {
                if (Equals(_isAlwaysDefaultOutputDeviceChanged, value))
                    return;
                _isAlwaysDefaultOutputDeviceChanged = value;
                OnPropertyChanged(nameof(IsAlwaysDefaultOutputDeviceChangedCommand));
            }
        }

        /// <summary>
        /// Parameter must be a List&lt;object&gt; holding a file path and a SoundType; see
        /// ExecuteChangeSoundCommand.
        /// </summary>
        private DelegateCommand<object> _changePttSoundCommand;
        public DelegateCommand<object> ChangePttSoundCommand
        {
            get => _changePttSoundCommand;
            set
            {
                if (Equals(_changePttSoundCommand, value))
                    return;
                _changePttSoundCommand = value;
                OnPropertyChanged(nameof(ChangePttSoundCommand));
            }
        }

        /// <summary>
        /// Parameter is the RadComboBox that lists map providers; the handler reads its selection
        /// and may reset it.
        /// </summary>
        private DelegateCommand<object> _changeMapProviderCommand;

        public DelegateCommand<object> ChangeMapProviderCommand
        {
            get => _changeMapProviderCommand;
            set
            {
                if (Equals(_changeMapProviderCommand, value))
                    return;
                _changeMapProviderCommand = value;
                OnPropertyChanged(nameof(ChangeMapProviderCommand));
            }
        }

        /// <summary>
        /// Parameter is any DependencyObject in the settings view; it is used only to find the
        /// owner window for the key dialog.
        /// </summary>
        private DelegateCommand<object> _changeBingMapKeyCommand;

        public DelegateCommand<object> ChangeBingMapKeyCommand
        {
            get => _changeBingMapKeyCommand;
            set
            {
                if (Equals(_changeBingMapKeyCommand, value))
                    return;
                _changeBingMapKeyCommand = value;
                OnPropertyChanged(nameof(ChangeBingMapKeyCommand));
            }
        }

        private DelegateCommand _applyGpsRateCommand;
        public DelegateCommand ApplyGpsRateCommand
        {
            get => _applyGpsRateCommand;
            set
            {
                if (Equals(_applyGpsRateCommand, value))
                    return;
                _applyGpsRateCommand = value;
                OnPropertyChanged(nameof(ApplyGpsRateCommand));
            }
        }

        public DelegateCommand ShowTempGpsRateCommand { get; }

        private DelegateCommand _applyGpsRateExpirationCommand;
        public DelegateCommand ApplyGpsRateExpirationCommand
        {
            get => _applyGpsRateExpirationCommand;
            set
            {
                if (Equals(_applyGpsRateExpirationCommand, value))
                    return;
                _applyGpsRateExpirationCommand = value;
                OnPropertyChanged(nameof(ApplyGpsRateExpirationCommand));
            }
        }

        public DelegateCommand ShowTempGpsRateExpirationCommand { get; }
        #endregion

        #region ctor
        // ReSharper disable once MemberCanBePrivate.Global
        [ImportingConstructor]
        // ReSharper disable once TooManyDependencies
        public SettingsViewModel(
            IThemeService themeService,
            IPTXService ps,
            IDispatcherInformationService ns,
            IStorage<UserProfileStoredDetails> ss,
            IWfmProxyService wfm)
        {
            // DispatcherInfo is assigned before any command or staged value is set up, because
            // TempGpsRate, TempGpsRateExpiration and the logger calls below read its
            // StoredDetails. The DispatcherInfo setter raises change notices for all delegated
            // properties at this point.
            _storeService = ss;
            DispatcherInfo = ns;
            _ptxService = ps;
            _themeService = themeService;
            WfmProxyService = wfm;
            FileBrowseCommand = new DelegateCommand(OpenFolderBrowser);
            PtxRecordedFilesBrowseCommand = new DelegateCommand(PtxRecordedFilesBrowseCommandExecute);
            StoreCommand = new DelegateCommand(ExecuteStore);
            DefaultIsRecordChangedCommand = new DelegateCommand<bool?>(ExecuteDefaultIsRecordChanged);
            IsAlwaysDefaultOutputDeviceChangedCommand =
                new DelegateCommand<bool?>(ExecuteIsAlwaysDefaultOutputDeviceChanged);
            ChangePttSoundCommand = new DelegateCommand<object>(ExecuteChangeSoundCommand);
            ChangeMapProviderCommand = new DelegateCommand<object>(ExecuteChangeMapProviderCommand);
            ChangeBingMapKeyCommand = new DelegateCommand<object>(ExecuteChangeBingMapKeyCommand);
            // Seeds the staged GPS rate from the stored one so the edit field starts at the live
            // value.
            TempGpsRate = DispatcherInfo.StoredDetails.GPSDataSendingRate;
            ApplyGpsRateCommand = new DelegateCommand(ApplyGpsRateExe);
            ShowTempGpsRateCommand = new DelegateCommand(ShowTempGpsRateExe);

            TempGpsRateExpiration = DispatcherInfo.StoredDetails.GPSUserSubscribtionExpiration;
            ApplyGpsRateExpirationCommand = new DelegateCommand(ApplyGpsRateExpirationExe);
            ShowTempGpsRateExpirationCommand = new DelegateCommand(ShowTempGpsRateExpirationExe);

            // Runs SetOpacity each time Opacity raises a change notice, including the first load
            // in ReadCurrentResourceValues.
            NotificationHelper.OnPropertyChanges(this, i => i.Opacity).Subscribe(_ => SetOpacity());

            // Configures the application logger from stored settings at startup;
            // CurrentLogDirectory falls back to the logger's own path when the stored one is over
            // 127 characters.
            LoggerHelper.SetDirectoryPath(CurrentLogDirectory);
            LoggerHelper.SetLevel(DispatcherInfo.StoredDetails.LogLevel);

            // Privilege updates arrive as events; the handler recomputes AllowModify each time.
            EventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated);
        }

        private void ShowTempGpsRateExe()
        {
            // Each call flips the flag, so the same button opens and closes the staged editor.
            IsTempGpsRateShown = !IsTempGpsRateShown;
        }

        private void ShowTempGpsRateExpirationExe()
        {
            IsTempGpsRateExpirationShown = !IsTempGpsRateExpirationShown;
        }

        /// <summary>
        /// Hides the editor, then copies the staged rate into GpsRate, which stores it and
        /// publishes MapTimespanChanged if it changed. For example, staged 50 over stored 20 stores
        /// 50, and the staged value is then reset from StoredDetails to 50.
        /// </summary>
        private void ApplyGpsRateExe()
        {
            IsTempGpsRateShown = false;
            GpsRate = TempGpsRate;
            // Read back from StoredDetails rather than reusing TempGpsRate, so the staged field
            // always matches what was actually stored.
            TempGpsRate = DispatcherInfo.StoredDetails.GPSDataSendingRate;
        }

        /// <summary>
        /// Same steps as ApplyGpsRateExe for the expiration value: hide, store and publish if
        /// changed, then reload the staged value from StoredDetails.
        /// </summary>
        private void ApplyGpsRateExpirationExe()
        {
            IsTempGpsRateExpirationShown = false;
            GpsRateExpiration = TempGpsRateExpiration;
            TempGpsRateExpiration = DispatcherInfo.StoredDetails.GPSUserSubscribtionExpiration;
        }

        private void ExecuteChangeMapProviderCommand(object commandParameter)
        {
            // A parameter of the wrong type, a selection that is not a MapProvider, or the
            // provider already in use each end the command with nothing changed.
            if (!(commandParameter is RadComboBox cb))
                return;

            if (!(cb.SelectedItem is MapProvider newProvider))
                return;

            if (newProvider == DispatcherInfo.StoredDetails.MapProvider)
                return;

            // Bing cannot be used without a key, so choosing it with none stored first opens the
            // key dialog through ChangeBingMapKeyCommand, passing the combo box as owner source.
            if (newProvider == MapProvider.Bing && string.IsNullOrEmpty(DispatcherInfo.StoredDetails.BingMapKey))
            {
                ChangeBingMapKeyCommand.Execute(cb);
                // Rechecked after the dialog: if the user still gave no key, the combo box is put
                // back to OpenStreetMap and the stored provider is left unchanged.
                if (string.IsNullOrEmpty(DispatcherInfo.StoredDetails.BingMapKey))
                {
                    cb.SelectedItem = MapProvider.OpenStreetMap;
                    return;
                }
            }

            // Reached only when the new provider differs from the stored one and, for Bing, a key
            // exists; listeners then reload the map.
            DispatcherInfo.StoredDetails.MapProvider = newProvider;
            EventService.GetEvent<MapProviderChanged>().Publish();
        }

        private void ExecuteChangeBingMapKeyCommand(object commandParameter)
        {
            if (!(commandParameter is DependencyObject depOb))
                return;

            // The dialog is owned by the window holding the parameter element, so it opens modally
            // over the settings view.
            var owner = Window.GetWindow(depOb);
            var bingMapKeyWindow = new BingMapKeyWindow(DispatcherInfo.StoredDetails.BingMapKey) {Owner = owner};
            bingMapKeyWindow.ShowDialog();
            // The dialog's Key is stored whatever it is, so clearing the field and closing removes
            // the stored key.
            DispatcherInfo.StoredDetails.BingMapKey = bingMapKeyWindow.Key;
            // If the key was removed while Bing is active, the provider drops to OpenStreetMap and
            // the map is told. When called from ExecuteChangeMapProviderCommand the stored
            // provider is not yet Bing, so this branch does not run and the caller handles the
            // fallback.
            if (string.IsNullOrEmpty(bingMapKeyWindow.Key) && DispatcherInfo.StoredDetails.MapProvider == MapProvider.Bing)
            {
                DispatcherInfo.StoredDetails.MapProvider = MapProvider.OpenStreetMap;
                EventService.GetEvent<MapProviderChanged>().Publish();
            }
        }

        private void OnPrivilegesUpdated(DispatcherPrivilege dispatcherPrivilege)
        {
            // AllowModify becomes false when the flags include CustomizeGui and true otherwise;
            // e.g. a value with only other flags set gives true.
            AllowModify = !dispatcherPrivilege.HasFlag(DispatcherPrivilege.CustomizeGui);
        }

        private void ExecuteChangeSoundCommand(object values)
        {
            // Needs at least two items: index 0 the file path, index 1 the SoundType. Shorter
            // lists, a non-string path or a null path do nothing.
            if (!(values is List<object> listValues) || listValues.Count <= 1)
                return;
            var filepath = listValues[0] as string;
            if (filepath == null)
                return;
            // An empty path selects the packed default sound for that type; a non-empty path is
            // stored as given.
            if (listValues[1] is SoundType tst)
            {
                switch (tst)
                {
                    case SoundType.PttPressedSound:
                        DispatcherInfo.StoredDetails.PttPressedSoundPath = string.IsNullOrEmpty(filepath)
                            ? @"pack://application:,,,/SoundResources/PTTBeginShort.wav"
                            : filepath;
                        break;
                    case SoundType.PttRelesedSound:
                        DispatcherInfo.StoredDetails.PttRelesedSoundPath = string.IsNullOrEmpty(filepath)
                            ? @"pack://application:,,,/SoundResources/PTTEndShort.wav"
                            : filepath;
                        break;
                    case SoundType.PttInRelesedSound:
                        DispatcherInfo.StoredDetails.PttInRelesedSoundPath = string.IsNullOrEmpty(filepath)
                            ? @"pack://application:,,,/SoundResources/PTTInEndShort.wav"
                            : filepath;
                        break;
                    case SoundType.PttInPressedSound:
                        DispatcherInfo.StoredDetails.PttInPressedSoundPath = string.IsNullOrEmpty(filepath)
                            ? @"pack://application:,,,/SoundResources/PTTInBeginShort.wav"
                            : filepath;
                        break;
                }

                // Called for every SoundType parameter, also one that no case handles, so the
                // helper reloads from whatever path is now stored.
                SoundHelper.RefreshResourceStream(tst);
            }
        }

        private void PtxRecordedFilesBrowseCommandExecute()
        {
            // Paths over 127 characters are refused with a localized message; the same limit
            // applies to the log folder in OpenFolderBrowser.
            var pathDialog = new System.Windows.Forms.FolderBrowserDialog();
            var result = pathDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                if (pathDialog.SelectedPath.Length > 127)
                {
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("LongPathErr_Msg", "", ""),
                        LocalizeMarkupExtension.Localize<string>("WrongPathErr_Title", "", ""), UserMessageOption.Ok);
                }
                else
                {
                    // Goes through the property setter, which appends the separator and checks
                    // folder permissions before storing.
                    CurrentPtxRecordedDirectory = pathDialog.SelectedPath;
                }
            }
        }

        private void ExecuteIsAlwaysDefaultOutputDeviceChanged(bool? isChecked)
        {
            // Null (indeterminate checkbox) is stored as false.
            DispatcherInfo.StoredDetails.IsAlwaysDefaultOutputDevice = isChecked != null && (bool) isChecked;
        }

        /// <summary>
        /// read the persistent value of UI settings and the current resource values
        /// </summary>
        public void ReadCurrentResourceValues()
        {
            // Only the icon has a fallback: a missing icon resource uses the packed default icon
            // path. The other reads assume their resource is present and of the cast type. Setting
            // Opacity here raises its change notice, but SetOpacity sees the resource already
            // equals it and writes nothing back.
            _iconUrl = ((Uri)Application.Current.Resources[ICON_KEY])?.OriginalString ?? @"pack://application:,,,/Images/GalteTro_icon.ico";
            _companyName = (string)Application.Current.Resources[COMPANY_NAME_KEY];
            Opacity = (double)Application.Current.Resources[OPACITY_KEY];
            _splashUrl = ((Uri)Application.Current.Resources[SPLASH_KEY]).OriginalString;
            _backgroundUrl = ((Uri)Application.Current.Resources[BACKGROUND_KEY]).OriginalString;
        }

        private void ExecuteStore()
        {
            // Setters in this class only change the StoredDetails object in memory; this command
            // is the place here that hands it to the storage service.
            _storeService.Update(DispatcherInfo.StoredDetails);
        }

        private void OpenFolderBrowser()
        {
            var pathDialog = new System.Windows.Forms.FolderBrowserDialog();
            var result = pathDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Same 127-character limit as the PTX folder browser; accepted paths go through
                // the CurrentLogDirectory setter, which also reconfigures both loggers.
                if (pathDialog.SelectedPath.Length > 127)
                {
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("LongPathErr_Msg", "", ""),
                        LocalizeMarkupExtension.Localize<string>("WrongPathErr_Title", "", ""), UserMessageOption.Ok);
                }
                else
                {
                    CurrentLogDirectory = pathDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Applies one branding value to the application resources and then saves the brand file.
        /// Any case that breaks out of the switch, including the blank company name check and the
        /// opacity case, still reaches SaveBrandFile; only an unhandled enum value returns before
        /// it.
        /// </summary>
        private void SaveUIValue(PersistencyUIProperty p)
        {
            switch (p)
            {
                case PersistencyUIProperty.SplashImageUrl:
                    // Validation gets the field by ref and may rewrite it; on success the resource
                    // takes the (possibly rewritten) path, otherwise the packed default image is
                    // used. The icon and background cases follow the same pattern.
                    if (AccessControlHelper.ValidateDllPath(ref _splashUrl, @"EvtaRo_splash_image.png", "/ViewModels/SettingsViewModel.cs"))
                        Application.Current.Resources[SPLASH_KEY] = new Uri(_splashUrl, UriKind.RelativeOrAbsolute);
                    else
                        Application.Current.Resources[SPLASH_KEY] = new Uri(@"pack://application:,,,/Images/EvtaRo_splash_image.png", UriKind.RelativeOrAbsolute);
                    break;
                case PersistencyUIProperty.BackgroundImageUrl:
                    if (AccessControlHelper.ValidateDllPath(ref _backgroundUrl, @"BackgroundImage.png", "/ViewModels/SettingsViewModel.cs"))
                        Application.Current.Resources[BACKGROUND_KEY] = new Uri(_backgroundUrl, UriKind.RelativeOrAbsolute);
                    else
                        Application.Current.Resources[BACKGROUND_KEY] = new Uri(@"pack://application:,,,/Images/BackgroundImage.png", UriKind.RelativeOrAbsolute);
                    break;
                case PersistencyUIProperty.CompanyName:
                    // A blank or whitespace name leaves the resource unchanged and publishes
                    // nothing, but the brand file is still saved.
                    if (string.IsNullOrWhiteSpace(_companyName))
                        break;
                    Application.Current.Resources[COMPANY_NAME_KEY] = _companyName;
                    EventService.GetEvent<CompanyNameChanged>()
                        .Publish(_companyName);
                    break;
                case PersistencyUIProperty.MtIconBitmap:
                    if (AccessControlHelper.ValidateDllPath(ref _iconUrl, @"GalteTro_icon.ico", "/ViewModels/SettingsViewModel.cs"))
                        Application.Current.Resources[ICON_KEY] = new Uri(_iconUrl, UriKind.RelativeOrAbsolute);
                    else
                        Application.Current.Resources[ICON_KEY] = new Uri(@"pack://application:,,,/Images/GalteTro_icon.ico", UriKind.RelativeOrAbsolute);
                    // Published after either outcome, so listeners reload the icon even when the
                    // packed default was chosen.
                    EventService.GetEvent<IconChanged>().Publish();
                    break;
                // Opacity is already written to the resources by SetOpacity before this call, so
                // this case only leads to the brand file save.
                case PersistencyUIProperty.BackgroundImageOpacity:
                    break;
                default:
                    return;
            }
            AccessControlHelper.SaveBrandFile();
        }

        private void SetOpacity()
        {
            // Prevents a write and a file save when the resource already matches, as on the
            // initial load from ReadCurrentResourceValues.
            if (((double) Application.Current.Resources[OPACITY_KEY]).Equals(Opacity))
                return;
            Application.Current.Resources[OPACITY_KEY] = Opacity;
            SaveUIValue(PersistencyUIProperty.BackgroundImageOpacity);
        }

        private void ExecuteDefaultIsRecordChanged(bool? isChecked)
        {
            // A null checkbox state stores false.
            DispatcherInfo.StoredDetails.DefaultIsRecording = isChecked != null && (bool) isChecked;
        }

        /// <summary>
        /// Read-only mirror of the stored flag; it changes only through
        /// DefaultIsRecordChangedCommand, and the DispatcherInfo setter refreshes it.
        /// </summary>
        public bool RecordingIsChecked => DispatcherInfo.StoredDetails.DefaultIsRecording;

        private double _opacity;

        /// <summary>
        /// Plain field with change notice; the constructor's subscription makes each change flow
        /// into the resources and the brand file through SetOpacity.
        /// </summary>
        public double Opacity
        {
            get => _opacity;
            set
            {
                if (_opacity == value)
                    return;
                _opacity = value;
                OnPropertyChanged(nameof(Opacity));
            }
        }
        public LogLevel CurrentLogLevel
        {
            get => DispatcherInfo.StoredDetails.LogLevel;
            set
            {
                // A real change updates the stored level, the application logger and the PTX
                // service in that order, writing a log line after each of the last two steps.
                if (CurrentLogLevel == value)
                    return;
                var newLevel = value;
                DispatcherInfo.StoredDetails.LogLevel = newLevel;
                LoggerHelper.SetLevel(newLevel);
                LoggerHelper.Info($"SettingViewModel.CurrentLogLevel.Set -> application log level set to {newLevel}", nameof(CurrentLogLevel));
                // The PTX service takes the level as ushort (the enum's numeric value) together
                // with the current log folder, so both stay in step.
                _ptxService.SetLogLevel((ushort) newLevel, CurrentLogDirectory);
                LoggerHelper.Info($"SettingViewModel.CurrentLogLevel.Set -> ptx log level set to {value}", nameof(CurrentLogLevel));
              OnPropertyChanged(nameof(CurrentLogLevel));
            }
        }

        public string CurrentLogDirectory
        {
            // Stored paths over 127 characters are not shown; the logger's current folder is
            // returned instead, so the value stays within the limit the browse dialog enforces.
            get => DispatcherInfo.StoredDetails.LogDirectoryPath.Length > 127 ? LoggerHelper.GetCurrentDirectoryPath() : DispatcherInfo.StoredDetails.LogDirectoryPath;
            set
            {
                if (string.Equals(CurrentLogDirectory, value, StringComparison.Ordinal))
                    return;
                var path = value;
                // Ensures a trailing separator, e.g. "C:\Logs" becomes "C:\Logs\" on Windows,
                // before the permission check and storage.
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    path = path + Path.DirectorySeparatorChar;

                if (AccessControlHelper.CheckFolderPermissions(path))
                {
                    // Logger setup failures are logged and swallowed; the new path is still stored
                    // after the catch, so StoredDetails follows the user's choice even if a logger
                    // did not switch.
                    try
                    {
                        LoggerHelper.SetDirectoryPath(path);
                        LoggerHelper.Info($"SettingViewModel.CurrentLogDirectory.Set -> application log path set to {path}", nameof(CurrentLogDirectory));
                        var logLevel = CurrentLogLevel;
                        _ptxService.SetLogLevel((ushort)logLevel, path);
                        LoggerHelper.Info($"SettingViewModel.CurrentLogDirectory.Set -> ptx log path set to {path}",
                            nameof(CurrentLogDirectory));
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.Error($"SettingViewModel.CurrentLogDirectory.Set -> Set log level failed during path changing, {exception.Message}", nameof(CurrentLogDirectory));
                    }
                    DispatcherInfo.StoredDetails.LogDirectoryPath = path;
                }
                // Raised also when permissions fail, so the view reverts to the stored path.
                OnPropertyChanged(nameof(CurrentLogDirectory));
            }
        }
        public double SosAlertsVolume
        {
            get => DispatcherInfo.StoredDetails.SOSAlertsVolume;
            set
            {
                // Each volume setter stores the value in StoredDetails and applies it to the
                // matching SoundHelper sound type at once; equal values skip both steps.
                if (SosAlertsVolume == value)
                    return;
                DispatcherInfo.StoredDetails.SOSAlertsVolume = value;
                SoundHelper.SetVolume(SoundType.SosAlertsSoundType, value);
                OnPropertyChanged(nameof(SosAlertsVolume));
            }
        }

        public double ChatVolume
        {
            get => DispatcherInfo.StoredDetails.ChatVolume;
            set
            {
                if (ChatVolume == value)
                    return;
                DispatcherInfo.StoredDetails.ChatVolume = value;
                SoundHelper.SetVolume(SoundType.ChatAlert, value);

                OnPropertyChanged(nameof(ChatVolume));
            }
        }

        public double RttVolume
        {
            get => DispatcherInfo.StoredDetails.RTTVolumeLevel;
            set
            {
                if (RttVolume == value)
                    return;
                DispatcherInfo.StoredDetails.RTTVolumeLevel = value;
                SoundHelper.SetVolume(SoundType.RTTSound, value);
                OnPropertyChanged(nameof(RttVolume));
            }
        }

        public double IncomingCallRingVolume
        {
            get => DispatcherInfo.StoredDetails.IncomingCallRingVolume;
            set
            {
                if (IncomingCallRingVolume == value)
                    return;
                DispatcherInfo.StoredDetails.IncomingCallRingVolume = value;
                SoundHelper.SetVolume(SoundType.IncomingCallRing, value);
                OnPropertyChanged(nameof(IncomingCallRingVolume));
            }
        }
        public string CurrentTheme
        {
            // Theme state is held by the theme service; the getter asks it each time instead of
            // caching.
            get => _themeService.GetCurrentTheme();
            set
            {
                if (string.Equals(CurrentTheme, value, StringComparison.Ordinal))
                    return;
                _themeService.SetCurrentTheme(value);
                OnPropertyChanged(nameof(CurrentTheme));
            }
        }
        public string SplashUrl
        {
            // Packed default resources are shown as a localized hint text instead of their
            // internal URI.
            get => AccessControlHelper.IsPackedResource(_splashUrl) ? LocalizeMarkupExtension.Localize<string>("UseDefualtHint_Lbl", "", "") : _splashUrl;
            set
            {
                // Ignoring the hint text stops the displayed label from being written back as a
                // path when the bound field is committed.
                if (string.Equals(_splashUrl, value, StringComparison.Ordinal) || value.Equals(LocalizeMarkupExtension.Localize<string>("UseDefualtHint_Lbl", "", "")))
                    return;
                _splashUrl = value;
                OnPropertyChanged(nameof(SplashUrl));
                // The change notice comes before SaveUIValue, which validates the path and may
                // replace it with the packed default in the resources.
                SaveUIValue(PersistencyUIProperty.SplashImageUrl);
            }
        }

        public string BackgroundUrl
        {
            // Same display rule as SplashUrl: the packed default shows the localized hint.
            get => AccessControlHelper.IsPackedResource(_backgroundUrl) ? LocalizeMarkupExtension.Localize<string>("UseDefualtHint_Lbl", "", "") : _backgroundUrl;
            set
            {
                // Unchanged values and the hint text itself are ignored; any other text is saved
                // through SaveUIValue.
                if (string.Equals(_backgroundUrl, value, StringComparison.Ordinal) || value.Equals(LocalizeMarkupExtension.Localize<string>("UseDefualtHint_Lbl", "", "")))
                    return;
                _backgroundUrl = value;
                OnPropertyChanged(nameof(BackgroundUrl));
                SaveUIValue(PersistencyUIProperty.BackgroundImageUrl);
            }
        }

        public bool AutoAcceptCalls
        {
            // Stored directly in StoredDetails with no further side effects.
            get => DispatcherInfo.StoredDetails.AutoAcceptCalls;
            set
            {
                if (AutoAcceptCalls == value)
                    return;
                DispatcherInfo.StoredDetails.AutoAcceptCalls = value;
                OnPropertyChanged(nameof(AutoAcceptCalls));
            }
        }

        public MapMarkerMode MapMarkerMode
        {
            // Stored in StoredDetails only; no event is published here.
            get => DispatcherInfo.StoredDetails.MapMarkerMode;
            set
            {
                if (MapMarkerMode == value)
                    return;
                DispatcherInfo.StoredDetails.MapMarkerMode = value;
                OnPropertyChanged(nameof(MapMarkerMode));
            }
        }

        public string IconUrl
        {
            // Shows the localized hint when the icon is the packed default.
            get => AccessControlHelper.IsPackedResource(_iconUrl) ? LocalizeMarkupExtension.Localize<string>("UseDefualtHint_Lbl", "", "") : _iconUrl;
            set
            {
                // Same guard as the other branding URLs; a new path then goes through validation
                // and publishes IconChanged in SaveUIValue.
                if (string.Equals(_iconUrl, value, StringComparison.Ordinal) || value.Equals(LocalizeMarkupExtension.Localize<string>("UseDefualtHint_Lbl", "", "")))
                    return;
                _iconUrl = value;
                OnPropertyChanged(nameof(IconUrl));
                SaveUIValue(PersistencyUIProperty.MtIconBitmap);
            }
        }

        public string CompanyName
        {
            // Read from the resources by ReadCurrentResourceValues; a new value is stored locally
            // even if blank, but SaveUIValue applies only non-blank names.
            get => _companyName;
            set
            {
                if (string.Equals(_companyName, value, StringComparison.Ordinal))
                    return;
                _companyName = value;
                OnPropertyChanged(nameof(CompanyName));
                SaveUIValue(PersistencyUIProperty.CompanyName);
            }
        }

        public ShortDatePatterns CurrentShortDatePattern
        {
            get => DispatcherInfo.StoredDetails.ShortDatePattern;
            set
            {
                if (CurrentShortDatePattern == value)
                    return;
                string pattern;
                // US and European map to fixed patterns; any other enum value keeps the current
                // ShortDateStringFormat, so only the time parts are rebuilt.
                switch (value)
                {
                    case ShortDatePatterns.US:
                        pattern = "MM/dd/yyyy";
                        break;
                    case ShortDatePatterns.European:
                        pattern = "dd/MM/yyyy";
                        break;
                    default:
                        pattern = UIElements.ShortDateStringFormat;
                        break;
                }

                UIElements.ShortDateStringFormat = pattern;
                // Time parts come from the default culture. For example, choosing European with a
                // short time pattern of "HH:mm" gives "dd/MM/yyyy HH:mm".
                UIElements.DateTimeStringFormat =
                    pattern + " " + LocalizationManager.DefaultCulture.DateTimeFormat.ShortTimePattern;
                UIElements.DateTimeStringFormatWithMili = pattern + " " +
                                                           LocalizationManager.DefaultCulture.DateTimeFormat
                                                               .LongTimePattern;
                // Stored after the shared formats are updated, so the view sees the new formats
                // when the change notice fires.
                DispatcherInfo.StoredDetails.ShortDatePattern = value;
                OnPropertyChanged(nameof(CurrentShortDatePattern));
            }
        }

        public TrackingIconSize TrackingIconSize
        {
            // Derived from the stored width: exactly 240 reads as Big, any other width (e.g. 200)
            // reads as Small.
            get => DispatcherInfo.StoredDetails.TrackingIconWidth == 240 ? TrackingIconSize.Big : TrackingIconSize.Small;
            set
            {
                if (TrackingIconSize == value)
                    return;
                // Writes 240 for Big and 140 for Small, so a width such as 200 is replaced by 140
                // once Big has been chosen and then Small.
                DispatcherInfo.StoredDetails.TrackingIconWidth = value == TrackingIconSize.Big ? 240 : 140;
                OnPropertyChanged(nameof(TrackingIconSize));
            }
        }
        #endregion
    }
}
