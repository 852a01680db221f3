/*
 * Flags for which details changed: None is 0, Name is 1 and State is 2, and both together give 3.
 */
using System;

namespace Infrastructure.Common.Enums
{
    [Flags]
    public enum PTXUpdatedDetailKeywords
    {
        None = default(int),
        Name = 1,
        State = 2
    }
}
