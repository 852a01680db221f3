/*
 * Prism calls Initialize when the module loads. It builds a ContactsView bound to the injected
 * ContactsViewModel and adds that view to the region named ContactsRegion.
 */
using BusinessModules.ContactsModule.ViewModels;
using BusinessModules.ContactsModule.Views;
using Prism.Modularity;
using Prism.Regions;

namespace BusinessModules.ContactsModule
{
    /// <summary>
    /// Prism module that places the contact list in the shell's contacts pane.
    /// </summary>
    public class ContactsModule : IModule
    {
        private readonly ContactsViewModel _contactsVM;
        private readonly IRegionManager _regionManager;

        public ContactsModule(ContactsViewModel cvm, IRegionManager rm)
        {
            _contactsVM = cvm;
            _regionManager = rm;
        }

        public void Initialize()
        {
            // The view gets the same view model instance that the container passed to the module's
            // constructor.
            var contactsView = new ContactsView() {DataContext = _contactsVM};
            _regionManager.AddToRegion("ContactsRegion", contactsView);
        }
    }
}
