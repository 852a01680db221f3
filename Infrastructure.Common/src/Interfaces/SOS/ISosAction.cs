/*
 * Read-only record of one SOS action: its type, time, acting contact and extra text data.
 */
using System;
using IprsHandler;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Interfaces.SOS
{
    public interface ISosAction
    {
        SosActionType Type { get; }

        DateTime Timestamp { get; }

        IContact By { get; }

        string ExtraData { get; }
    }
}
