/*
 * Keeps one theme active by pointing three merged resource dictionaries of the running WPF
 * application at the current theme's URIs, and saves the choice in stored settings. The
 * constructor loads stored settings, or creates new ones, and reads the theme array from
 * application resources. It then applies the stored theme, found by its Telerik library path, or
 * else the entry flagged as default. Switching by name goes through the private SetCurrentTheme
 * overload, and a LanguageChanged event reapplies the current theme's URIs on the UI thread.
 */
#region Using Directives
using System;
using System.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Prism.Events;
#endregion

namespace MDC2000.Theme
{
    [Export(typeof(IThemeService))]
    [Shared]
    public class ThemeService : IThemeService
    {
        readonly IStorage<ApplicationSettings> _storage;
        private ThemeEntry _currentTheme;
        private ApplicationSettings _settings;
        private readonly ThemeEntry[] _themeList;

        [ImportingConstructor]
        public ThemeService(IStorage<ApplicationSettings> storage, IEventAggregator eventAggregator)
        {
            _storage = storage;

            _settings = _storage.SingleOrDefault() ?? new ApplicationSettings();

            _themeList = Application.Current.Resources["ThemeList"] as ThemeEntry[];

            // The stored value is matched against TelerikLibPath, the same field SetCurrentTheme
            // saves, not against the theme name.
            var storedTheme = _settings?.Theme != null ? (Func<ThemeEntry, bool>)(t => t.TelerikLibPath.Equals(_settings?.Theme))
                                                       : (Func<ThemeEntry, bool>)(t => t.IsDefault);
            // If the ThemeList resource is missing or nothing matches, null is passed, nothing is
            // applied and _currentTheme stays null.
            SetCurrentTheme(_themeList?.FirstOrDefault(storedTheme));

            // The handler reassigns the same Source URIs so the dictionaries load again after a
            // language switch.
            eventAggregator.GetEvent<LanguageChanged>().Subscribe(RefreshTelerikControls, ThreadOption.UIThread);
        }

        private void RefreshTelerikControls()
        {
            try
            {
                // With no current theme this throws, and the catch below only logs it.
                GetTelerikLibTarget().Source = new Uri(_currentTheme.TelerikLibPath, UriKind.RelativeOrAbsolute);
                if (_currentTheme.OverrideTelerikPath != null)
                {
                    GetOverrideTelerikTarget().Source = new Uri(_currentTheme.OverrideTelerikPath, UriKind.RelativeOrAbsolute);
                }
                GetStyleThemeTarget().Source = new Uri(_currentTheme.Styles, UriKind.RelativeOrAbsolute);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message, ex);
            }
        }

        #region IThemeService Members

        public string GetCurrentTheme()
        {
            return _currentTheme?.Name;
        }

        public void SetCurrentTheme(string name)
        {
            SetCurrentTheme(_themeList?.FirstOrDefault(t => t.Name.Equals(name)));
        }
        #endregion
        
        // Telerik render target is the first in MergedDictionaries
        private ResourceDictionary GetOverrideTelerikTarget() => Application.Current.Resources.MergedDictionaries.FirstOrDefault(m => Directory.GetParent(m.Source.OriginalString).Name.Equals("OverridePerTheme"));
        /// <summary>
        /// FirstOrDefault gives null when no dictionary sits in a folder with this name, so the
        /// Source assignment in the callers throws into their catch.
        /// </summary>
        private ResourceDictionary GetStyleThemeTarget() => Application.Current.Resources.MergedDictionaries.FirstOrDefault(m => Directory.GetParent(m.Source.OriginalString).Name.Equals("StylesPerTheme"));
        private ResourceDictionary GetTelerikLibTarget() => Application.Current.Resources.MergedDictionaries[0];

        private void SetCurrentTheme(ThemeEntry theme)
        {
            // Requesting the already active name returns here without reloading dictionaries or
            // saving settings.
            if (string.IsNullOrEmpty(theme?.Name) || theme.Name.Equals(_currentTheme?.Name))
            {
                return;
            }
            try
            {
                GetTelerikLibTarget().Source = new Uri(theme.TelerikLibPath, UriKind.RelativeOrAbsolute);
                if (theme.OverrideTelerikPath != null)
                {
                    GetOverrideTelerikTarget().Source = new Uri(theme.OverrideTelerikPath, UriKind.RelativeOrAbsolute);
                }
                GetStyleThemeTarget().Source = new Uri(theme.Styles, UriKind.RelativeOrAbsolute);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message, ex);
            }
            finally
            {
                // Because this runs in finally, the theme becomes current and is saved even when
                // loading its dictionaries failed.
                _currentTheme = theme;

                if (_settings != null)
                {
                    // Persisting TelerikLibPath rather than Name is what lets the constructor's
                    // lookup find this theme on the next start.
                    _settings.Theme = _currentTheme.TelerikLibPath;
                    _storage.Save(_settings);
                }
                else
                {
                    LoggerHelper.Error("Can't save null settings");
                }
            }
        }
    }
}
