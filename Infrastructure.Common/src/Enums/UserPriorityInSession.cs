namespace Infrastructure.Common.Enums
{
	/// <summary>
	/// A user's priority in a session; the value is the bit of the server's priority permission.
	/// PriorityN names the same levels by number.
	/// </summary>
	public enum UserPriorityInSession
	{
		None = 0,
		DisableInSession = None,
		Low = 1,
		Priority1 = Low,
		Medium = 2,
		Priority2 = Medium,
		High = 3,
		Priority3 = High,
		Urgent = 4,
		Priority4 = Urgent,
		Critical = 5,
		Priority5 = Critical,
		Business_Critical = 6,
		Priority6 = Business_Critical,
		Radio_Critical = 7,
		Priority7 = Radio_Critical,
		EmergencyPriority_Obsolete = 8,
		Priority8 = EmergencyPriority_Obsolete,
		Emergency_Critical = 9,
		Priority9 = Emergency_Critical,
		Lone_Worker_Critical = 10,
		Priority10 = Lone_Worker_Critical,
		UserUrgent = 11,
		Priority11 = UserUrgent,
		ResourceUrgent = 12,
		Priority12 = ResourceUrgent,
		CriticalPlus = 13,
		Priority13 = CriticalPlus,
		Alert = 14,
		Priority14 = Alert,
		Crash = 15,
		Priority15 = Crash
	}
}
