/*
 * Picks the detail template for a master-detail list by comparing the header text of a
 * RadListBoxItem with localized labels. Each label is looked up again on every call, so the match
 * follows the current language. An item that is not a RadListBoxItem gets null, and a header that
 * matches no label goes to the base selector.
 */
using Infrastructure.Localization;
using Telerik.Windows.Controls;

namespace BusinessModules.LoneWorker.ViewModels
{
    using System.Windows;
    using System.Windows.Controls;

    public class MasterDetailTemplateSelector : DataTemplateSelector
    {
        public DataTemplate GeneralDataTemplate { get; set; }

        public DataTemplate TriggersDataTemplate { get; set; }

        public DataTemplate StatusDataTemplate { get; set; }

        public DataTemplate WorkerSafeApprovalDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            RadListBoxItem radListBoxItem = item as RadListBoxItem;

            if (radListBoxItem == null)
            {
                return null;
            }

            // Only TextBlock content gives a header; any other content yields null here.
            string headerText = (radListBoxItem.Content as TextBlock)?.Text;

            if (headerText == LocalizeMarkupExtension.Localize<string>("Triggers_Lbl", "", ""))
            {
                return this.TriggersDataTemplate;
            }

            if (headerText == LocalizeMarkupExtension.Localize<string>("General_Lbl", "", ""))
            {
                return this.GeneralDataTemplate;
            }

            if (headerText == LocalizeMarkupExtension.Localize<string>("Stt_Lbl", "", ""))
            {
                return this.StatusDataTemplate;
            }

            if (headerText == LocalizeMarkupExtension.Localize<string>("WorkerSafeApproval_Lbl", "", ""))
            {
                return this.WorkerSafeApprovalDataTemplate;
            }

            // Reached when no label matches, including when the content was not a TextBlock.
            return base.SelectTemplate(item, container);
        }
    }
}
