using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace MDC2000
{
    /// <summary>
    /// This is used to make Video Host work in Tool Window 
    /// </summary>
    public class MTDocking : RadDocking
    {
        /// <summary>
        /// Remember the camera pane when it is restored from a saved layout, matched by its
        /// serialization tag.
        /// </summary>
        protected override void OnElementLoaded(Telerik.Windows.Controls.LayoutSerializationEventArgs args)
        {
            if (args.AffectedElementSerializationTag == "CameraPanel")
            {
                var camPane = args.AffectedElement as RadPane;

                if (camPane != null)
                {
                    NonTransparentWindowsGeneratedItemsFactory.CamPane = camPane;
                }
            }


            base.OnElementLoaded(args);
        }

        protected override ToolWindow OpenInToolWindow(RadPaneGroup radPaneGroup, bool openImmediately = true)
        {
            // The factory flag must be set before the base creates the tool window, because
            // creation reads it.
            EnableHost(radPaneGroup);
            return base.OpenInToolWindow(radPaneGroup, openImmediately);//Shouldn't show the window - it's possible they call all this within begin invoke
        }

        protected override ToolWindow OpenInToolWindow(RadSplitContainer container, bool openImmediately = true)
        {
            EnableHost(container);
            return base.OpenInToolWindow(container, openImmediately);//Shouldn't show the window - it's possible they call all this within begin invoke
        }

        protected override ToolWindow OpenInToolWindow(RadPane pane, bool openImmediately = true)
        {
            ActualizeFactoryAllowTransparency(pane);
            return base.OpenInToolWindow(pane, openImmediately);//Shouldn't show the window - it's possible they call all this within begin invoke
        }

        private void EnableHost(RadPaneGroup radPaneGroup /*tool window*/)
        {
            foreach (RadPane panes in radPaneGroup.Items.OfType<RadPane>())
            {
                ActualizeFactoryAllowTransparency(panes);
            }
        }

        private void EnableHost(RadSplitContainer container /*mdi windows*/)
        {
            foreach (RadPaneGroup group in container.Items.OfType<RadPaneGroup>())
            {
                EnableHost(group);
            }
        }

        private void ActualizeFactoryAllowTransparency(RadPane pane)
        {
            // Matched by name, as the header is localized.
            if (pane?.Name == "CameraPanel")
            {
                NonTransparentWindowsGeneratedItemsFactory.AllowTransparency = false;
            }
        }
    }
}
