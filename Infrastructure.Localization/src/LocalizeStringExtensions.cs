/*
 * Extension methods that pass a key string to LocalizeMarkupExtension's lookup and return the
 * result either as a string or typed as T.
 */
namespace Infrastructure.Localization
{
    /// <summary>
    /// Resource lookups written as "Key".Localize().
    /// </summary>
    public static class LocalizeStringExtensions
    {
        public static string Localize(this string key)
        {
            return LocalizeMarkupExtension.Localize(key);
        }

        public static T Localize<T>(this string key)
        {
            return LocalizeMarkupExtension.Localize<T>(key);
        }
    }
}
