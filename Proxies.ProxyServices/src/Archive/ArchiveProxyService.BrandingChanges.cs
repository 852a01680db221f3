/*
 * Extension test for combined BrandingChanges flags; e.g. self A|B with flag A gives true, with
 * flag A|C gives false.
 */
using Infrastructure.Common.Services;


using static Proxies.ProxyServices.Archive.ArchiveProxyService;

namespace Proxies.ProxyServices.Archive
{
    public static class BrandingChangesExtensions
    {
        public static bool IsSet(this ArchiveProxyService.BrandingChanges self, ArchiveProxyService.BrandingChanges flag)
        {
            return (self & flag) == flag;
        }
    }
}
