namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for AddContactsView.xaml
    /// </summary>
    public partial class AddContactsView
    {
        public AddContactsView()
        {
            InitializeComponent();
        }
    }
}
