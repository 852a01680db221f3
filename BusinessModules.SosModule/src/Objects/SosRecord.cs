/*
 * An SOS record that starts with one action: the id and initiating contact go to the base
 * constructor, then the given action is passed to AddAction.
 */
using BusinessModules.SosModule.Helpers;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.SOS;
using IprsHandler;
using Prism.Mvvm;
using Proxies.ProxyServices;
using Proxies.ProxyServices.PTX;
using Proxies.ProxyServices.SOS.Objects;

namespace BusinessModules.SosModule.Objects
{
    public sealed class SosRecord : SosRecordAbstract
    {
        public SosRecord(ulong id, IContact contact, ISosAction action) : base(id, contact)
        {
            AddAction(action);
        }
    }
}
