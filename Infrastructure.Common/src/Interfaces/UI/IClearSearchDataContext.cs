/*
 * A data context that exposes a parameterless ClearSearch event for listeners to subscribe to.
 */
using System;

namespace Infrastructure.Common.Interfaces.UI
{
    public interface IClearSearchDataContext
    {
        event Action ClearSearch;
    }
}
