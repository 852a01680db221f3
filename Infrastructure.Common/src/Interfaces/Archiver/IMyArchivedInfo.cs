/*
 * Settable archived info: server names, an organization id, the latest version string, and
 * branding. Each Override bool sits beside the matching name or image file name.
 */
namespace Infrastructure.Common.Interfaces.Archiver
{
    public interface IMyArchivedInfo
    {
        string IprsFqdn { get; set; }
        string OrgId { get; set; }
        string MapsServer { get; set; }
        string LatestMdcVersion { get; set; }
        bool OverrideBrandCompanyName { get; set; }
        string BrandCompanyName { get; set; }
        bool OverrideBrandLogoImage { get; set; }
        string BrandLogoImageFileName { get; set; }
        bool OverrideBrandSplashImage { get; set; }
        string BrandSplashImageFileName { get; set; }
        bool OverrideBrandCompanyNameImage { get; set; }
        string BrandCompanyNameImageFileName { get; set; }
    }
}
