/*
 * Code-behind that keeps the chat log list scrolled to its newest entry, both when the list loads
 * and whenever items are added or the collection is reset.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BusinessModules.ChatModule.Views
{
    public partial class ChatLogView : UserControl
    {
        public ChatLogView()
        {
            InitializeComponent();
            // Subscribes through INotifyCollectionChanged; if Items does not implement it, no
            // scrolling happens on changes.
            var items = ListBox.Items as INotifyCollectionChanged;
            if (items != null)
                items.CollectionChanged += ListBox_NewItemAdded;
        }

        private void ListBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (ListBox.Items.Count > 2)
                ListBox.ScrollIntoView(ListBox.Items[ListBox.Items.Count - 1]);
        }

        private void ListBox_NewItemAdded(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With two or fewer items nothing is scrolled; for an Add the last of the new items is
            // brought into view.
            if (ListBox.Items.Count > 2)
            {
                if (e.Action.Equals(NotifyCollectionChangedAction.Add))
                {
                    ListBox.ScrollIntoView(e.NewItems[e.NewItems.Count - 1]);
                }
                else if (e.Action.Equals(NotifyCollectionChangedAction.Reset))
                {
                    ListBox.ScrollIntoView(ListBox.Items[ListBox.Items.Count - 1]);
                }
            }
        }
    }
}
