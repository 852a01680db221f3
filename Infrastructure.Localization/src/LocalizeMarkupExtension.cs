/*
 * Resolves a resource key to a localized value for WPF XAML and pushes a new value into the bound
 * property whenever LanguageController raises LanguageChanged. The constructor subscribes to that
 * event. ProvideValue records the target object weakly, records the target property, and returns
 * the first value. On a language change, UpdateValueAsync runs the same GetLocalizedValue lookup
 * again and writes the result back, switching to the target's dispatcher when needed. The static
 * Localize helpers use the same lookup from code.
 */
using Infrastructure.Localization;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;

namespace Infrastructure.Localization
{
    public class LocalizeMarkupExtension : MarkupExtension
    {
        public LocalizeMarkupExtension()
        {
            // In the designer no handler is attached, so values shown there are never refreshed.
            if (!DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                LanguageController.Instance.LanguageChanged += this.OnLanguageChanged;
            }
        }

        public LocalizeMarkupExtension(string key) : this()
        {
            this.Key = key;
        }

        public string Key { set; get; }

        public string DefaultValue { set; get; }

        public string StringFormat { set; get; }

        public void OnLanguageChanged(object source)
        {
            this.UpdateValueAsync();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            IProvideValueTarget provideValueTarget = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (provideValueTarget != null)
            {
                // Each call overwrites the stored target, so one instance follows only the last
                // object it was applied to.
                if (provideValueTarget.TargetObject is DependencyObject && provideValueTarget.TargetProperty is DependencyProperty)
                {
                    this._mTargetObject = new WeakReference(provideValueTarget.TargetObject);
                    this._mTargetProperty = provideValueTarget.TargetProperty;
                    return this.GetLocalizedValue();
                }
                else if (provideValueTarget.TargetObject is DependencyObject && provideValueTarget.TargetProperty is PropertyInfo)
                {
                    this._mTargetObject = new WeakReference(provideValueTarget.TargetObject);
                    this._mTargetProperty = provideValueTarget.TargetProperty;
                    return this.GetLocalizedValue();
                }
                else if (provideValueTarget.TargetObject is DependencyObject)
                {
                    return null;
                }
                else if (provideValueTarget.TargetProperty is DependencyProperty || provideValueTarget.TargetProperty is PropertyInfo)
                {
                    return this;
                }
            }
            return null;
        }
        /// <summary>
        /// Two reserved keys return layout enums from the right-to-left flag of
        /// DefaultThreadCurrentCulture. Any other key is looked up in LocalizedResource, and a
        /// missing key falls back to DefaultValue. StringFormat wraps either result, e.g. format
        /// "{0}:" with resource "Name" gives "Name:".
        /// </summary>
        private object GetLocalizedValue()
        {
            if (this.Key == "FlowDirection")
            {
                return CultureInfo.DefaultThreadCurrentCulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            }

            if (this.Key == "TextBoxHorizontalContentAlignment")
            {
                return CultureInfo.DefaultThreadCurrentCulture.TextInfo.IsRightToLeft ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }

            object result = null;
            try
            {
                // Lookup exceptions are swallowed and treated like a missing key.
                result = LocalizedResource.ResourceManager.GetObject(this.Key, CultureInfo.DefaultThreadCurrentUICulture);
            }
            catch (Exception)
            {
            }

            if (result != null)
            {
                if (!string.IsNullOrEmpty(this.StringFormat))
                {
                    return string.Format(this.StringFormat, result);
                }

                return result;
            }

            // A null DefaultValue formats as empty, so format "{0}!" yields "!".
            if (!string.IsNullOrEmpty(this.StringFormat))
            {
                return string.Format(this.StringFormat, this.DefaultValue);
            }

            return this.DefaultValue;
        }

        private async void UpdateValueAsync()
        {
            // The target is held weakly, so a closed view can be collected; once it has been, or when
            // there never was one, this extension leaves the language event.
            if (!(this._mTargetObject?.Target is DependencyObject depObj))
            {
                LanguageController.Instance.LanguageChanged -= this.OnLanguageChanged;
                return;
            }

            // On the owning thread the value is set at once. Otherwise the update yields at idle
            // priority, waits 200 ms, then sets the value through the target's own dispatcher.
            if (this._mTargetProperty is DependencyProperty depProp)
            {
                if (depObj.CheckAccess())
                {
                    depObj.SetValue(depProp, this.GetLocalizedValue());
                }
                else
                {
                    await Dispatcher.Yield(DispatcherPriority.ApplicationIdle);

                    await Task.Delay(200);

                    depObj.Dispatcher.Invoke(new Action(() =>
                    {
                        depObj.SetValue(depProp, this.GetLocalizedValue());

                    }));
                }
            }
            else
            {
                // Plain CLR properties are set by reflection with no thread check.
                if (this._mTargetProperty is PropertyInfo prop)
                {
                    prop.SetValue(depObj, this.GetLocalizedValue(), null);
                }
            }
        }
        /// <summary>
        /// A weak reference, so the event subscription doesn't keep a closed view alive.
        /// </summary>
        private WeakReference _mTargetObject;
        private object _mTargetProperty;

        /// <summary>
        /// The temporary extension subscribes to LanguageChanged in its constructor. Having no
        /// target, it unsubscribes on the next language change. The cast to T throws if the value
        /// has another type, e.g. Localize&lt;string&gt;("FlowDirection").
        /// </summary>
        public static T Localize<T>(string key, string defaultValue = "", string stringFormat = "")
        {
            var extension = new LocalizeMarkupExtension
            {
                Key = key,
                DefaultValue = defaultValue,
                StringFormat = stringFormat
            };

            return (T)extension.GetLocalizedValue();
        }

        /// <summary>
        /// DefaultValue is empty here, so a missing key returns "".
        /// </summary>
        public static string Localize(string key)
        {
            return Localize<string>(key);
        }
    }
}
