namespace Infrastructure.Common.Enums
{
	/// <summary>
	/// The speaker boost a role allows; the value is the bit of the server's speaker boost permission.
	/// </summary>
	public enum SpeakerBoostCount
	{
		No_Speaker_Boost = 0,
		None = No_Speaker_Boost,
		Speaker_Boost_Disabled = No_Speaker_Boost,
		Speaker_Boost_6_dB = 1,
		Level_1 = Speaker_Boost_6_dB,
		Speaker_Boost_9_dB = 2,
		Level_2 = Speaker_Boost_9_dB,
		Speaker_Boost_12_dB = 3,
		Level_3 = Speaker_Boost_12_dB,
		Speaker_Boost_18_dB = 4,
		Level_4 = Speaker_Boost_18_dB,
		Speaker_Boost_25_dB = 5,
		Level_5 = Speaker_Boost_25_dB,
		Speaker_Boost_35_dB = 6,
		Level_6 = Speaker_Boost_35_dB,
		Speaker_Boost_45_dB = 7,
		Level_7 = Speaker_Boost_45_dB
	}
}
