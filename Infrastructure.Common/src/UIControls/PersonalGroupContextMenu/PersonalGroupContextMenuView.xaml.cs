/*
 * Code-behind for a drop-down view that lists items in a RadListBox above an add-new control. When
 * the list loads, it re-reads the list's ItemsSource binding. In right-to-left layout, if the
 * parent drop-down button carries the expected Tag, it sizes the enclosing popup to fit its
 * content. Keyboard focus events toggle the shared UIElements.IsInTypingMode flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Infrastructure.Common.Constants;

namespace Infrastructure.Common.UIControls.PersonalGroupContextMenu
{
  public partial class PersonalGroupContextMenuView : UserControl
  {
    public PersonalGroupContextMenuView()
    {
      InitializeComponent();
    }

    private void RadListBox_OnLoaded(object sender, RoutedEventArgs e)
    {
      var listBox = sender as RadListBox;
      if (listBox != null)
      {
        // Pushing the bound source into the list again on load means it shows current items;
        // without an ItemsSource binding the expression is null and nothing happens.
        var bindingExpression = listBox.GetBindingExpression(ItemsControl.ItemsSourceProperty);
        bindingExpression?.UpdateTarget();

        if (FlowDirection.Equals(FlowDirection.RightToLeft))
        {
          var dropDownBtn = listBox.ParentOfType<RadDropDownButton>();
          var tagStr = dropDownBtn?.Tag as string;
          if ((tagStr != null) && tagStr.Equals("DropDownContentBoundToStaticResource_NeedToForceUpdateDropDownHeight_FixHebrewCulture"))
          {
            // The height sums the list and the add control plus 2 pixels, so 120 and 30 give a
            // 152-pixel popup.
            double dropDownContentHeight = RadListbox.ActualHeight + AddNewPGControl.ActualHeight + 2;
            // If the view is not inside a Popup, the height is left unchanged.
            var popup = this.ParentOfType<Popup>();
            if (popup != null)
            {
              popup.Height = dropDownContentHeight;
            }
          }
        }
      }
    }

    /// <summary>
    /// The shared typing flag stays true while the add-group field holds keyboard focus.
    /// </summary>
    private void UIElement_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      UIElements.IsInTypingMode = true;
    }

    private void UIElement_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      // Losing focus clears the flag even if another element set it.
      UIElements.IsInTypingMode = false;
    }
  }
}
