/*
 * Chooses which of four data templates to show for a navigation view item by comparing the item's
 * text content with localized label strings, and uses the details template whenever no match is
 * found.
 */
using System.Windows;
using System.Windows.Controls;
using Infrastructure.Localization;
using Telerik.Windows.Controls;
using static Infrastructure.Localization.LocalizeMarkupExtension;

namespace BusinessModules.WfmModule.Views;

public class NavigationContentTemplateSelector : DataTemplateSelector
{
    public DataTemplate TemplateDetails { get; set; }
    public DataTemplate TemplateMedia { get; set; }
    public DataTemplate TemplateLocation { get; set; }
    public DataTemplate TemplateFiles { get; set; }

    /// <summary>
    /// Each branch looks up the label when it runs and compares it exactly with the item's content.
    /// An item that isn't a RadNavigationViewItem, has content that isn't a string, or matches none
    /// of the four labels gets TemplateDetails.
    /// </summary>
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        if (item is not RadNavigationViewItem navigationViewItem)
            return TemplateDetails;

        if (navigationViewItem.Content is not string content)
            return TemplateDetails;

        if (content == Localize<string>("DetailsHdr_Lbl"))
            return TemplateDetails;

        if (content == Localize<string>("Media_Lbl"))
            return TemplateMedia;

        if (content == Localize<string>("Location_Lbl"))
            return TemplateLocation;

        if (content == Localize<string>("Files_Lbl"))
            return TemplateFiles;

        return TemplateDetails;
    }
}
