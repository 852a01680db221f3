/*
 * NoData is 1, OldData is 3 and the rest run from 4 to 7, so a default 0 matches no member.
 */
namespace Infrastructure.Common.Enums;

public enum GpsDataState
{
	NoData = 1,
	OldData = 3,
	LiveData,
	NoCapabilityChipOff,
	NoCapabilityLicenseOff,
	NoCapabilitySettingsOff
}
