/*
 * Docking item factory that makes generated windows opaque for the camera pane; MTDocking sets its
 * static fields. AllowTransparency works as a one-shot flag: a false value affects only the next
 * tool window, because CreateToolWindow resets it to true before applying the opaque settings.
 * Split containers are instead checked every time and made opaque whenever the camera pane is
 * dockable and selected.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Controls.Navigation;

namespace MDC2000
{
    /// <summary>
    /// This is used to make video pane on top - fix the issue of losing the video when moving the pane on the screen.
    /// </summary>
    public class NonTransparentWindowsGeneratedItemsFactory : DefaultGeneratedItemsFactory
    {
        public static bool AllowTransparency = true;
        public static RadPane CamPane;

        public override ToolWindow CreateToolWindow()
        {
            var toolWindow = base.CreateToolWindow();
            if (AllowTransparency == false)
            {
                AllowTransparency = true;
                RadWindowInteropHelper.SetAllowTransparency(toolWindow, false);
                RadWindowInteropHelper.SetClipMaskCornerRadius(toolWindow, new CornerRadius(2));
                RadWindowInteropHelper.SetOpaqueWindowBackground(toolWindow, Brushes.Transparent);
            }

            return toolWindow;
        }

        public override RadSplitContainer CreateSplitContainer()
        {
            var container = base.CreateSplitContainer();
            if (CamPane != null && CamPane.IsDockable && CamPane.IsSelected == true)
            {
                RadWindowInteropHelper.SetAllowTransparency(container, false);
                RadWindowInteropHelper.SetClipMaskCornerRadius(container, new CornerRadius(2));
                RadWindowInteropHelper.SetOpaqueWindowBackground(container, Brushes.Transparent);
            }
            return container;
        }
    }
}
