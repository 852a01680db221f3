/*
 * Rebuilds an SOS record from JSON by resolving the initiator id to a contact for the base
 * constructor, then adding each deserialized action in list order through AddActionData.
 */
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.SOS;
using Newtonsoft.Json;
using Proxies.ProxyServices.PTX;
using System.Collections.Generic;

namespace Proxies.ProxyServices.SOS.Objects
{
	public class SosRecordFromJson : SosRecordAbstract
	{
		[JsonConstructor]
		public SosRecordFromJson(ulong id, List<SosAction> actions, ulong initiator)
			:base(id, PTXContact.GetOrCreate(initiator))
		{
			actions.ForEach(this.AddActionData);
		}
	}
}
