using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Enums;

/// <summary>
/// Serialized as member names; EnumMember values apply only where the converter honours them.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum ClientType
{
	All,
	Mobile,
	[EnumMember(Value = "Desktop")]
	PC,
	/// <summary>
	/// PC is implicitly 2, so Mdc2000 shares its value and they are indistinguishable at runtime;
	/// Client continues from 3.
	/// </summary>
	Mdc2000 = 2,
	Client,
	Android,
	Screenless,
	Site,
	Diagnostic,
	Dummy,
	[EnumMember(Value = "Non Google")]
	NonGoogle,
	LowPerformance,
	IOS,
	LightDispatcher,
	WindowsSDK,
	LinuxSDK,
	MDC1000,
	PCClient,
	MonitorTool,
	Google,
	Kiosk,
	Unknown,
	// names the contacts module uses for the members above; ClientType is only read from JSON (RuntimeResponse),
	// where the first names still parse
	None = All,
	AirADM = Android,
	AirLAN = PC
}
