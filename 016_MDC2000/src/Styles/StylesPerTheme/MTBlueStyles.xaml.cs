using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Infrastructure.Common.UIControls.PersonalGroupContextMenu;
using MDC2000.Styles;

namespace MDC2000.Styles.StylesPerTheme
{
    

    public partial class MTBlueStyles : ResourceDictionary
    {
        /// <summary>
        /// Resource dictionary for the MT Blue theme; all event handlers forward to
        /// ResourcesCodeBehindHelper so behavior matches other themes.
        /// </summary>
        public MTBlueStyles()
        {
        }

        void GroupRenameTextBox_DoubleClickPreview(object s, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.GroupRenameTextBox_DoubleClickPreview(s, e);
        }

        void GroupRenameTextBox_GotKeyboardFocus(object s, KeyboardFocusChangedEventArgs e)
        {
            ResourcesCodeBehindHelper.GroupRenameTextBox_GotKeyboardFocus(s, e);
        }

        void GroupRenameTextBox_LostKeyboardFocus(object s, KeyboardFocusChangedEventArgs e)
        {
            ResourcesCodeBehindHelper.GroupRenameTextBox_LostKeyboardFocus(s, e);
        }

        void PersonalGroupContextMenuViewKey_OnLoaded(object s, RoutedEventArgs e)
        {
            ResourcesCodeBehindHelper.PersonalGroupContextMenuViewKey_OnLoaded(s, e);
        }

        void TbNewPGName_OnLoaded(object s, RoutedEventArgs e)
        {
            ResourcesCodeBehindHelper.TbNewPGName_OnLoaded(s, e);
        }

        void AddNewPGbtn_OnPreviewMouseUp(object s, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.AddNewPGbtn_OnPreviewMouseUp(s, e);
        }

        void CallButton_OnMouseDoubleClick(object s, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.CallButton_OnMouseDoubleClick(s, e);
        }

        void RadListBoxItem_MouseDownSelectUnselect(object s, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.RadListBoxItem_MouseDownSelectUnselect(s, e);
        }

        /// <summary>
        /// Wired to key up in XAML; only the Return key closes the drop-down.
        /// </summary>
        void AddNewPG_OnKeyUp(object s, KeyEventArgs e)
        {
            ResourcesCodeBehindHelper.AddNewPG_OnEnterKey(s, e);
        }
    }
}
