// Stand-in for GraphQL.Client.Http, written for this project: the client options the proxies set (017).
using System;

namespace GraphQL.Client.Http
{
    public class GraphQLHttpClientOptions
    {
        /// <summary>
        /// Builds the payload of the connection_init message; it runs when the web socket connects.
        /// </summary>
        public Func<GraphQLHttpClientOptions, object> ConfigureWebSocketConnectionInitPayload { get; set; } = _ => null;
    }
}
