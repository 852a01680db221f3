namespace Infrastructure.Authentication.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Infrastructure.Authentication.ViewModels;
    using Infrastructure.Common;
    using Localization;
    using Telerik.Windows.Controls;

    public partial class LoginView : RadWindow
    {
        public LoginView()
        {
            this.InitializeComponent();

            // The password box shows the selected profile's password, so another profile does not keep the last one's.
            this.DataContextChanged += (s, e) =>
            {
                if (e.NewValue is LoginViewModel model)
                {
                    this.PasswordBox.Password = model.SelectedProfile?.Password ?? string.Empty;
                    model.PropertyChanged += (o, a) =>
                    {
                        if (a.PropertyName == nameof(LoginViewModel.SelectedProfile))
                        {
                            ThreadAwareBindableBase.OnOtherThreadAsync(this.Dispatcher, () => this.PasswordBox.Password = model.SelectedProfile?.Password ?? string.Empty);
                        }
                    };
                }
            };
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // The LoginView is non-modal but not activated when it is created, which means it doesn't 
            // get bound with the application name that we want it bound to when that process has 
            // completed.
            //
            // This is a hack! In principle we ought to wait for the activation with a callback
            // from the VM, but I've got much better things todo than work out how to bind
            // from LoginView.xaml to LoginView.cs to LoginViewModel.cs to DispatcherInfoService.cs
            //
            // It even acts as a fail safe. Because before any session is created we have to wait for
            // the DispatcherServices to be ready, we know the app is all set when the login window gets
            // activated for the first time.

            Window ancestor_window = this.ParentOfType<Window>();
            // RadWindow hosts its content in a parent WPF Window; the taskbar entry and title must
            // be set on that host, not on the RadWindow itself.
            ancestor_window.ShowInTaskbar = true;

            // Binds by path to the service's Mdc2000or5000 member, so the title follows that
            // value; renaming that member silently leaves the title empty because path bindings
            // fail without an exception.
            Binding binding = new Binding("Mdc2000or5000");
            // If the DataContext is not a LoginViewModel the source is null and the title binding
            // yields nothing rather than throwing.
            binding.Source = (this.DataContext as LoginViewModel)?.DispatcherInfoService;
            ancestor_window.SetBinding(Window.TitleProperty, binding);
        }

        private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            // PasswordBox.Password cannot be bound, so the typed password is handed to the selected profile here.
            if (this.DataContext is LoginViewModel model && model.SelectedProfile != null)
            {
                model.SelectedProfile.Password = this.PasswordBox.Password;
            }
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Clearing the profile selection first means the site list is not driven by a profile
            // while it is reset.
            this.ProfilesList.SelectedIndex = -1;

            // This ensures that the site list is all set to show match the most recent site
            // in the list when the visibility is switched over. It has to be done here because
            // if it is being re-selected the behaviour is done within the control, but really
            // nowhere else.
            //
            if ( this.SitesComboBox.SelectedIndex == -1 )
            {
                // Selecting the last item and clearing it straight away leaves nothing selected
                // but makes the combo box settle on the last site; with an empty list this sets -1
                // twice and changes nothing.
                this.SitesComboBox.SelectedIndex = this.SitesComboBox.Items.Count - 1;
                this.SitesComboBox.SelectedIndex = -1;
            }
        }

        void ShowUserProfilesButton_Click(object sender, RoutedEventArgs e)
        {
            // The toggle state is read from the button text, so both branches must set exactly
            // these localized labels or the button stops switching.
            if ( this.ShowUserProfilesButton.Content.Equals ( "LoginShowUserProfiles_Lbl".Localize<string>() ) )
            {
                // if it is not visible, we want to see it now.

                this.user_profiles_group_box.Visibility = Visibility.Visible;
                this.ShowUserProfilesButton.Content     = "LoginHideUserProfiles_Lbl".Localize<string>();
            }
            else
            {
                // and vice versa

                this.user_profiles_group_box.Visibility = Visibility.Collapsed;
                this.ShowUserProfilesButton.Content     = "LoginShowUserProfiles_Lbl".Localize<string>();
            }
        }

        //automatically scroll down on selection change
        private void ProfilesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.ProfilesList.ScrollIntoView ( this.ProfilesList.SelectedItem );
            // Forces layout now so the scrolled position is applied straight away.
            this.ProfilesList.UpdateLayout();
        }

        private void Grid_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var grid = sender as Grid;

            if ( grid != null && grid.IsVisible )
            {
                // whenever the grid block changes state, we want the site name drop down list to collapse
// any leftovers from the past but never close when opening the profiles.

                SitesComboBox.IsDropDownOpen = false;
            }
        }

        private void PrivateSiteNameTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only reacts to becoming visible; hiding the box leaves focus alone.
            if ((bool)e.NewValue)
            {   // When the control becomes visible we need it to be given focus to help the user!

                if ( sender is TextBox textBox && !textBox.IsReadOnly )
                {   // now when the control becomes visible, make it highlight and give it focus

                    textBox.Focus();
                }
            }
        }
    }
}
