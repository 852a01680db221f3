namespace Infrastructure.Common.Enums;

/// <summary>
/// Each value equals its fence count, so casting to int gives the limit; 0 has no member.
/// </summary>
public enum FencesLimitCount
{
	_20 = 20,
	_25 = 25,
	_30 = 30,
	_35 = 35,
	_40 = 40,
	_45 = 45,
	_50 = 50,
	_55 = 55,
	_60 = 60,
	_70 = 70,
	_80 = 80,
	_90 = 90,
	_100 = 100,
	_150 = 150,
	_200 = 200,
	_250 = 250
}
