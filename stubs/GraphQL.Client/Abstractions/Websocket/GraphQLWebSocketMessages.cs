// Stand-in for GraphQL.Client.Abstractions.Websocket, written for this project: the messages of the
// graphql-ws subscription protocol that GraphQLHttpClient exchanges over its web socket.
using Newtonsoft.Json;

namespace GraphQL.Client.Abstractions.Websocket
{
    public static class GraphQLWebSocketMessageType
    {
        public const string ConnectionInit = "connection_init";
        public const string ConnectionAck = "connection_ack";
        public const string ConnectionError = "connection_error";
        public const string ConnectionTerminate = "connection_terminate";
        public const string Start = "start";
        public const string Stop = "stop";
        public const string Data = "data";
        public const string Error = "error";
        public const string Complete = "complete";
    }

    /// <summary>
    /// A message to the server: {"id", "type", "payload"}; id and payload are left out when null.
    /// </summary>
    public class GraphQLWebSocketRequest
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("payload", NullValueHandling = NullValueHandling.Ignore)]
        public object Payload { get; set; }
    }

    /// <summary>
    /// A message from the server, read first with an untyped payload to learn its type and id.
    /// </summary>
    public class GraphQLWebSocketResponse
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("payload")]
        public object Payload { get; set; }
    }

    /// <summary>
    /// The same message read again with the payload of the subscription it belongs to.
    /// </summary>
    public class GraphQLWebSocketResponse<TPayload>
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("payload")]
        public TPayload Payload { get; set; }
    }
}
