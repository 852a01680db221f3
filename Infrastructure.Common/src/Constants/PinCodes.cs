/*
 * Maps a pin code to per-deployment settings: a server host, a company name, and app download
 * details. GetRegistered reads the active pin from the local machine registry and falls back to
 * "9898" when the key or value is missing. The tables do not share the same key set, so a lookup
 * for a given pin can fail in some tables and not others.
 */
using Infrastructure.Common.Enums;
using System.Collections.Generic;
using System.Media;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;
using Infrastructure.Common.Helpers;

namespace Infrastructure.Common.Constants
{
	public static class PinCodes
	{
		/// <summary>
		/// sub.Name is the full key path, root included, as Registry.GetValue requires. GetValue
		/// returns the "9898" default when the "Pin Code" value is absent. The string cast throws
		/// if the stored value is of another type, such as a DWORD.
		/// </summary>
		public static string GetRegistered()
		{
			var productName = "GalteTro";
			var sub = Registry.LocalMachine.OpenSubKey(@"Software\" + productName + @"\MDC2000\Settings");
			return sub != null ? (string)Registry.GetValue(sub.Name, "Pin Code", "9898") : "9898";
		}

		/// <summary>
		/// Host per pin. "9898", the default pin, has no entry here.
		/// </summary>
		public static readonly Dictionary<string, string> Addresses = new Dictionary<string, string>
		{
			{ "1111", "northwind-ptt.example" },
			{ "2525", "iprs-za1.example" },
			{ "2526", "ptt-co.example" },
			{ "2532", "ptt-ec.example" },
			{ "3030", "iprs-tv.example" },
			{ "4363", "contoso-ptt.example" },
			{ "4678", "ptx-za2.example" },
			{ "4686", "ptt-il.example" },
			{ "6398", "tailspin-ptt.example" },
			{ "7070", "iprs-za3.example" },
			{ "8352", "ptt-mx.example" },
			{ "9930", "ptt-arc.example" },
			{ "5555", "ptt-uk.example" },
		};

        /// <summary>
        /// The only table of the three that maps exactly the thirteen pins in Addresses plus
        /// "9898".
        /// </summary>
        public static readonly Dictionary<string, string> CompanyNames = new Dictionary<string, string>
		{
            { "1111", "Northwind" },
			{ "2525", "Mirirex" },
			{ "2526", "Talsatec Columbia" },
            { "2532", "Talsatec Ecuador" },
			{ "3030", "JalveRix" },
			{ "4363", "Contoso" },
			{ "4678", "Pelrilia" },
			{ "4686", "Litware" },
			{ "6398", "Tailspin" },
			{ "7070", "IXNETRO Business" },
			{ "8352", "Symetix" },
			{ "9930", "GALTARIX PTT" },
			{ "5555", "Adatum" },
			{ "9898", "GalteTro" },
		};

		/// <summary>
		/// Each entry holds a display name, a download URL and a client type. Several pins share
		/// one URL. "MDC2000" is not a pin, and it is the only entry whose type is PC.
		/// </summary>
		public static readonly Dictionary<string, (string, string, ClientType)> DownloadApp = new Dictionary<string, (string, string, ClientType)>
		{
			{ "1111", ("Northwind", "http://download.example/android/Northwind/", ClientType.Android) },
			{ "2525", ("Mirirex", "http://download.example/android/Mirirex/", ClientType.Android) },
			{ "2526", ("Talsatec Colombia", "http://ptt-ec.example/download/", ClientType.Android)},
			{ "2532", ("Instant Talk", "http://download.example/android/ga/",ClientType.Android)},
			{ "3030", ("JalveRix", "http://download.example/android/Jalverix/",ClientType.Android)},
			{ "4363", ("Instant Talk", "http://download.example/android/ga/",ClientType.Android)},
			{ "4678", ("Pelrilia", "http://download.example/android/Pelrilia/",ClientType.Android)},
			{ "4686", ("Litware", "http://download.example/android/GA/Litware/",ClientType.Android)},
			{ "6398", ("Tailspin", "http://download.example/android/Tailspin/",ClientType.Android)},
			{ "7070", ("IXNETROBusiness", "http://download.example/android/IXNETRO/",ClientType.Android)},
			{ "8352", ("Symetix", "http://download.example/android/PushSymetix", ClientType.Android)},
			{ "9930", ("Instant Talk", "http://download.example/android/ga/",ClientType.Android)},
			{ "5555", ("Instant Talk", "http://download.example/android/ga/",ClientType.Android)},
			{ "9898", ("Instant Talk", "http://download.example/android/ga/",ClientType.Android)},
			{ "MDC2000", ("MDC2000", "http://download.example/mdc2000/", ClientType.PC) },
		};
    }
}
