namespace Infrastructure.Localization
{
    /// <summary>
    /// The XAML name {loc:Localize Key} of the markup extension.
    /// </summary>
    public class LocalizeExtension : LocalizeMarkupExtension
    {
        public LocalizeExtension()
        {
        }

        public LocalizeExtension(string key) : base(key)
        {
        }
    }
}
