/*
 * Route-planning window that exposes its DataContext as a RoutePlannerViewModel (null for any
 * other type). When its directions handler runs, it raises OnGetDirections with no arguments,
 * leaving all work to subscribers.
 */
using BusinessModules.MapModule.ViewModels;
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace BusinessModules.MapModule.Views
{
    public partial class RoutingWindow : RadWindow
    {
        public event Action OnGetDirections;

        public RoutingWindow()
        {
            InitializeComponent();
        }

        public RoutePlannerViewModel ViewModel => DataContext as RoutePlannerViewModel;

        private void GetDirectionsClick(object sender, RoutedEventArgs e)
        {
            OnGetDirections?.Invoke();
        }
    }
}
