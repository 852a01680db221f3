/*
 * Three map providers are numbered 0 to 2, and OpenStreetMap is the default 0.
 */
namespace Infrastructure.Common.Enums;

public enum MapProvider
{
	OpenStreetMap,
	Bing,
	ArcGis
}
