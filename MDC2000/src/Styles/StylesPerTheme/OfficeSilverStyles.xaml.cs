/*
 * Supplies the event handlers named by the Office Silver theme's XAML resources. Each one hands
 * its sender and event arguments unchanged to a static ResourcesCodeBehindHelper method, so the
 * dictionary holds no state. Its handler set matches the Expression Dark dictionary and has none
 * of MT Blue's keyboard-focus handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Infrastructure.Common.UIControls.PersonalGroupContextMenu;
using MDC2000.Styles;

namespace MDC2000.Styles.StylesPerTheme
{
    

    public partial class OfficeSilverStyles : ResourceDictionary
    {
        /// <summary>
        /// Resource dictionary for the Office Silver theme; all handlers delegate to
        /// ResourcesCodeBehindHelper to keep themes consistent.
        /// </summary>
        public OfficeSilverStyles()
        {
        }

        /// <summary>
        /// A handler renamed here must also be renamed in this dictionary's XAML, or that XAML no
        /// longer compiles.
        /// </summary>
        void GroupRenameTextBox_DoubleClickPreview(object sender, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.GroupRenameTextBox_DoubleClickPreview(sender, e);
        }

        void PersonalGroupContextMenuViewKey_OnLoaded(object sender, RoutedEventArgs e)
        {
            ResourcesCodeBehindHelper.PersonalGroupContextMenuViewKey_OnLoaded(sender, e);
        }
        void TbNewPGName_OnLoaded(object sender, RoutedEventArgs e)
        {
            ResourcesCodeBehindHelper.TbNewPGName_OnLoaded(sender, e);
        }
        void AddNewPGbtn_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.AddNewPGbtn_OnPreviewMouseUp(sender, e);
        }
        void CallButton_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.CallButton_OnMouseDoubleClick(sender, e);
        }
        /// <summary>
        /// The MouseButtonEventArgs parameter limits this handler to mouse button events in the
        /// XAML.
        /// </summary>
        void RadListBoxItem_MouseDownSelectUnselect(object sender, MouseButtonEventArgs e)
        {
            ResourcesCodeBehindHelper.RadListBoxItem_MouseDownSelectUnselect(sender, e);
        }
        /// <summary>
        /// Wired to key up in XAML; only the Return key closes the drop-down.
        /// </summary>
        void AddNewPG_OnKeyUp(object sender, KeyEventArgs e)
        {
            // The handler keeps its XAML-facing name while calling AddNewPG_OnEnterKey, so
            // searches must cover both names.
            ResourcesCodeBehindHelper.AddNewPG_OnEnterKey(sender, e);
        }
    }
}
