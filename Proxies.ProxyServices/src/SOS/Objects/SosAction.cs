/*
 * Holds one SOS action: its type, time, acting contact and optional extra text serialized as
 * "Info". Local construction stamps the current local time, while JSON construction converts the
 * given time to local and resolves the contact id through PTXContact.GetOrCreate.
 */
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.SOS;
using IprsHandler;
using Newtonsoft.Json;
using Proxies.ProxyServices.PTX;
using System;

namespace Proxies.ProxyServices.SOS.Objects
{
	public class SosAction : ISosAction
	{
		public SosAction(SosActionType type, IContact by)
		{
			Timestamp = DateTime.Now;
			Type = type;
			By = by;
		}
		[JsonConstructor]
		public SosAction(SosActionType typeNum, DateTime time, ulong by, string extraData)
		{
			// time is expected as UTC
			Timestamp = time.ToLocalTime();
			Type = typeNum;
			By = PTXContact.GetOrCreate(by);
			// Trailing NUL characters are stripped, for example "help\0\0" becomes "help"; a null
			// value stays null.
			ExtraData = extraData?.TrimEnd('\0');
		}
						
		public SosActionType Type { get; }
		public DateTime Timestamp { get; }
		public IContact By { get; }
		
		[JsonProperty("Info")]
		public string ExtraData { get; }
	}
}
