/*
 * Chooses the map's tile provider in a fixed order. It first tries an offline OpenStreetMap server
 * named by the archive service. It then tries Bing, if stored details ask for it and hold a key,
 * and ArcGIS, if they ask for it. Otherwise it uses the online OpenStreetMap provider. Each
 * service comes from the service locator, and a missing one only skips its branch. The offline
 * branch also writes the static MapServerUrlFormat that OsmOfflineSource reads for every tile
 * address.
 */
using System;
using System.Linq;
using Telerik.Windows.Controls.Map;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Storage;
using CommonServiceLocator;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Enums;

namespace BusinessModules.MapModule.Providers
{
    public static class MapProviderFactory
    {
        /// <summary>
        /// Holds {z}, {x} and {y} placeholders for OsmOfflineSource, stays empty until the offline
        /// branch runs, and is not cleared when a later call picks another provider.
        /// </summary>
        public static string MapServerUrlFormat = string.Empty;

        public static TiledProvider Create()
        {
            var archiveService = ServiceLocator.Current?.GetInstance<IArchiveService>();
            var storedDetails = ServiceLocator.Current?.GetInstance<IDispatcherInformationService>()?.StoredDetails;

            if (archiveService != null)
            {
                var mapServer = archiveService.MyArchivedInfo?.MapsServer;
                if (!string.IsNullOrEmpty(mapServer))
                {
                    LoggerHelper.Info($"Open Street Map Offline Provider, server IP:{mapServer}");
                    MapServerUrlFormat = $"http://{mapServer}/osm/{{z}}/{{x}}/{{y}}.png";

                    // On failure the error is logged and selection falls through to the
                    // stored-details providers, while MapServerUrlFormat keeps the rejected value.
                    if (IsValidUrl(MapServerUrlFormat))
                    {
                        return new OsmOfflineProvider
                        {
                            IsTileCachingEnabled = true
                        };
                    }
                    else
                    {
                        LoggerHelper.Error($@"fail to retrieve map server URL from clientInfo from archiver. The URL that we got: {MapServerUrlFormat}. The archive base address: {archiveService.BaseAddress}");
                    }
                }
            }

            if (storedDetails != null)
            {
                if (storedDetails.MapProvider == MapProvider.Bing)
                {
                    if (string.IsNullOrEmpty(storedDetails.BingMapKey))
                    {
                        // Without a key, Bing is replaced by OpenStreetMap in the stored details
                        // themselves, so this call also skips ArcGIS and ends with the online
                        // OpenStreetMap provider.
                        storedDetails.MapProvider = MapProvider.OpenStreetMap;
                    }
                    else
                    {
                        LoggerHelper.Info("Bing Online Provider");
                        var bingProvider = new BingRestMapProvider
                        {
                            ApplicationId = storedDetails.BingMapKey,
                            Mode = MapMode.Road
                        };
                        // Only the first command whose parameter mentions BirdsEye is disabled.
                        var birdsEye = bingProvider.Commands.FirstOrDefault(c => c.CommandParameter.ToString().Contains("BirdsEye"));
                        if (birdsEye != null)
                        {
                            birdsEye.IsAllowed = false;
                        }

                        return bingProvider;
                    }
                }
            }

            if (storedDetails != null && storedDetails.MapProvider == MapProvider.ArcGis)
            {
                var arcGisProvider = new ArcGisMapProvider { Mode = ArcGisMapMode.Map };

                arcGisProvider.Commands.Where(c =>
                                       c.CommandParameter.ToString().Contains("Physical") ||
                                       c.CommandParameter.ToString().Contains("TerrainBase") ||
                                       c.CommandParameter.ToString().Contains("ShadedRelief"))
                                       .ForEach(c => c.IsAllowed = false);

                return arcGisProvider;
            }

            LoggerHelper.Info("Open Street Map Online Provider");
            var osmProvider = new OpenStreetMapProvider { IsTileCachingEnabled = true };

            osmProvider.Commands.Where(c =>
                c.CommandParameter.ToString().Contains("Cycle") ||
                c.CommandParameter.ToString().Contains("Transport") ||
                c.CommandParameter.ToString().Contains("Humanitarian"))
                .ForEach(c => c.IsAllowed = false);

            osmProvider.Layer = OpenStreetMapLayer.Standard; // Change between Standard and Terrain
            osmProvider.StandardModeUserAgent = "Telerik UI for Sample Dispatch - MDC2000";

            return osmProvider;
        }

        /// <summary>
        /// Accepts only absolute URLs with an http or https scheme.
        /// </summary>
        private static bool IsValidUrl(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out Uri uriResult) && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);
        }
    }
}
