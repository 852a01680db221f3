/*
 * Defines a remote UI contract that adds a settable PTX service and a sign-out task, and a
 * three-state enum for group events.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

using Infrastructure.Common.Interfaces.Services;

namespace Proxies.ProxyServices.PTX
{
    public interface IIprsRemoteUi : IprsHandler.IRemoteUi
    {
        IPTXService PTX { get; set; }
        Task GetSignoutTask();
    }

    internal enum GroupEventState { AddedEventNotSent, AddedEventSent, Removed };
}
