// Stand-in for GraphQL.Client.Http, written for this project: an answer over HTTP, with the status the
// proxies check when no GraphQL error came back (017).
using System.Net;
using Newtonsoft.Json;

namespace GraphQL.Client.Http
{
    public class GraphQLHttpResponse<T> : GraphQLResponse<T>
    {
        [JsonIgnore]
        public HttpStatusCode StatusCode { get; set; }
    }
}
