/*
 * An area: an Object id, a collection of client ids and a collection of ClientType objects.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IAreaType
    {
        Object Id { get; set; }

        ICollection<Object> ClientId    { get; set; }

        ICollection<ClientType> Client  { get; set; }



    }
}
