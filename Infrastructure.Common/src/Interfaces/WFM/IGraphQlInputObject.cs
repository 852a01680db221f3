/*
 * Internal contract for input objects that list their property values as InputPropertyInfo
 * entries.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    internal interface IGraphQlInputObject
    {
        IEnumerable<InputPropertyInfo> GetPropertyValues();
    }
}
