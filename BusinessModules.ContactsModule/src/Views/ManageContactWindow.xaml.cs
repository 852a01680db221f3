/*
 * Keeps the contact window's header and its hosting Window's title in step with the managed
 * contact's name, releases the inner view's data context when the window closes, and caps the
 * window height unless it is maximized. The view model is read from DataContext on Loaded. There
 * it subscribes to changes of the contact's Name, and each change rebuilds the header.
 */
using System;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using BusinessModules.ContactsModule.ViewModels;
using System.Windows.Controls;
using Infrastructure.Localization;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ManageContactWindow.xaml
    /// </summary>
    public partial class ManageContactWindow
    {
        public ManageContactWindow()
        {
            this.InitializeComponent();
            AccessControlHelper.SetThreadCultures();
            // Setup waits for Loaded; if DataContext is not a ManagedContactContainerVM then, no
            // subscription is made and the header stays unset.
            this.Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var dc = this.DataContext as ManagedContactContainerVM;
            if (dc != null)
            {
                var managedContact = dc.IprsManagedContact;
                // With a null contact nothing is subscribed, and the header is still built once
                // below with an empty name.
                managedContact?.OnPropertyChanges(c => c.Name).Subscribe(
                    newName => { UpdateHeaderWindow(); }
                );

                UpdateHeaderWindow();
            }
        }

        private void UpdateHeaderWindow()
        {
            var dc = this.DataContext as ManagedContactContainerVM;
            if (dc != null)
                this.Header = LocalizeMarkupExtension.Localize<string>("ManagedContactName_Tb", "", "") + " " + dc.IprsManagedContact?.Name;

            // The title is copied from Header even when DataContext is not the expected view
            // model, so it then mirrors whatever Header already holds.
            var win = this.ParentOfType<Window>();
            if (win != null)
            {
                win.ShowInTaskbar = true;
                win.Title = this.Header.ToString();
            }
        }

        private void ManageContactWindow_OnClosed(object sender, WindowClosedEventArgs e)
        {
            // Only the inner view's DataContext is disposed here, not this window's.
            if (this.ManageContactView?.DataContext is System.IDisposable dispose)
            {
                dispose.Dispose();
            }
        }

        private void RadWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.WindowState.Equals(WindowState.Maximized))
            {
                this.MaxHeight = double.PositiveInfinity;
            }
            else
            {
                // The height cap of 550 applies only while the window is not maximized.
                this.MaxHeight = 550;
            }
        }
    }
}
