// Stand-in for GraphQL.Primitives (namespace GraphQL), written for this project: the request the
// clients send, as the JSON body {"query", "variables"}.
using Newtonsoft.Json;

namespace GraphQL
{
    public class GraphQLRequest
    {
        [JsonProperty("query")]
        public string Query { get; set; }

        [JsonProperty("variables")]
        public object Variables { get; set; }
    }
}
