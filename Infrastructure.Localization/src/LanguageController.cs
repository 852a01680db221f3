/*
 * Relays the Prism LanguageChanged event, when an event aggregator is registered, to local
 * LanguageChanged subscribers on the UI thread, passing this controller as source.
 */
using System;
using System.Reflection;
using System.Resources;

namespace Infrastructure.Localization
{
    using System.Windows;
    using CommonServiceLocator;
    using Prism.Events;


    class LanguageController
    {
        public event LanguageChangedHandler LanguageChanged;
        public delegate void LanguageChangedHandler(object source);

        static LanguageController _mInstance = null;
        public LanguageController()
        {
            var languageChangedEvent = ServiceLocator.Current.TryResolve<IEventAggregator>()?.GetEvent<LanguageChanged>();
            // Passing true keeps a strong reference, so the subscription is not dropped while the
            // controller is otherwise unreferenced.
            languageChangedEvent?.Subscribe(OnLanguageChanged, ThreadOption.UIThread,true);
        }

        public static LanguageController Instance
        {
            get
            {
                // Created lazily on first access, without locking.
                return _mInstance ?? (_mInstance = new LanguageController());
            }
        }

       

        private void OnLanguageChanged()
        {
            LanguageChanged?.Invoke(this);
        }

    }

}
