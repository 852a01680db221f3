/*
 * Code-behind for the info dialog: it closes on OK, opens the server details popup, and drives the
 * role and license tooltips by hand from the mouse position. On each preview mouse move it opens
 * the tooltip of whichever text box the pointer is near and closes the other. An open tooltip is
 * left alone while the pointer is over its content, so the user can move into it.
 */
using Infrastructure.Common.Constants;
using Infrastructure.Common.Helpers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace MDC2000
{
    public partial class InfoWindow : RadWindow
    {
        public InfoWindow()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #region tooltip

        private void InfoWindow_OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Checked first so an open tooltip survives while the pointer is on its content, even
            // outside the text box margin.
            if (RoleNameTooltip.IsOpen && IsMouseWithinElement(RoleNameTooltip))// keep tooltip while pointer on tooltip's content
            {
                return;
            }
            if (LicenseNameTooltip.IsOpen && IsMouseWithinElement(LicenseNameTooltip))
            {
                return;
            }
            // A 10-unit margin around each text box counts as near it, and only one tooltip is
            // open at a time.
            if (IsMouseWithinElement(RoleTextBox, 10))
            {
                LicenseNameTooltip.IsOpen = false;
                OpenTooltip(RoleNameTooltip, RoleTextBox);
                e.Handled = true; // for the sake of efficiency
            }
            else if (IsMouseWithinElement(LicenceTextBox, 10))
            {
                RoleNameTooltip.IsOpen = false;
                OpenTooltip(LicenseNameTooltip, LicenceTextBox);
                e.Handled = true;  // for the sake of efficiency
            }
            else // default
            {
                LicenseNameTooltip.IsOpen = false;
                RoleNameTooltip.IsOpen = false;
            }
        }

        /// <summary>
        /// Compares the screen position of the pointer with the element's top-left corner, widening
        /// the box by safeWall on every side and using strict bounds; an element shorter than 1
        /// never matches. Example: a corner at (100, 50), a size of 80 by 20 and a safeWall of 10
        /// give x in (90, 190) and y in (40, 80).
        /// </summary>
        private bool IsMouseWithinElement(FrameworkElement element, int safeWall = 0)
        {
            if (element.ActualHeight < 1)
            {
                return false;
            }

            Point absolutePositionPoint = this.PointToScreen(Mouse.GetPosition(this));
            Point absolutePositionTarget = element.PointToScreen(new Point(0, 0));

            Point beginOfContentPoint = new Point(absolutePositionTarget.X - safeWall, absolutePositionTarget.Y - safeWall);

            bool withinWidth = absolutePositionPoint.X > beginOfContentPoint.X && absolutePositionPoint.X < beginOfContentPoint.X + element.ActualWidth + 2 * safeWall;

            bool withinHeight = absolutePositionPoint.Y > beginOfContentPoint.Y && absolutePositionPoint.Y < beginOfContentPoint.Y + element.ActualHeight + 2 * safeWall;

            bool contains = withinWidth && withinHeight;

            return contains;
        }

        private void OpenTooltip(ToolTip tooltip, UIElement target)
        {
            // Configured only while closed, so repeated mouse moves don't reposition an open
            // tooltip.
            if (!tooltip.IsOpen)
            {
                tooltip.PlacementTarget = target;
                tooltip.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
                tooltip.VerticalOffset = 20;
                tooltip.HorizontalOffset = -50;
                tooltip.IsOpen = true;
            }
        }

        /// <summary>
        /// Reopens the text box's tooltip when the pointer leaves the box, so it stays up while the
        /// pointer crosses into the tooltip; the next mouse move closes it if the pointer is
        /// elsewhere.
        /// </summary>
        private void UIElement_OnMouseLeave(object sender, MouseEventArgs e)
        {
            (((FrameworkElement)sender).ToolTip as ToolTip).IsOpen = true;// this reopen tooltip when pointer on tooltip's content, moving away closes tooltip
        }

        #endregion
        private void ButtonSitePopup_OnClick(object sender, RoutedEventArgs e)
        {
            PopupServerDetails.IsOpen = true;
        }
    }
}
