/*
 * A request to talk: caller id, caller name and request time.
 */
using System;

namespace Infrastructure.Common.Interfaces.Requests
{
    public interface IRequestToTalk
    {
        string CallerId { get; set; }

        string CallerName { get; set; }

        DateTime Date { get; set; }
    }
}
