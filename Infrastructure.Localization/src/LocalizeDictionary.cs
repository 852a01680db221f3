namespace Infrastructure.Localization
{
    /// <summary>
    /// Resource lookups written as LocalizeDictionary.Instance.Localize(key, defaultValue, stringFormat); they go
    /// through the same lookup as the markup extension.
    /// </summary>
    public class LocalizeDictionary
    {
        public static LocalizeDictionary Instance { get; } = new LocalizeDictionary();

        public string Localize(string key, string defaultValue, string stringFormat)
        {
            return LocalizeMarkupExtension.Localize<string>(key, defaultValue, stringFormat);
        }
    }
}
