/*
 * Names five UI settings; each int value follows declaration order, from zero.
 */
namespace MDC2000
{
    internal enum PersistencyUIProperty
    {
        SplashImageUrl,
        BackgroundImageUrl,
        BackgroundImageOpacity,
        CompanyName,
        MtIconBitmap,
    }
}
