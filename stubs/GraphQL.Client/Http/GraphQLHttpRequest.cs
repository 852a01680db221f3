// Stand-in for GraphQL.Client.Http, written for this project: the request the proxies build (017).
namespace GraphQL.Client.Http
{
    public class GraphQLHttpRequest : GraphQLRequest
    {
    }
}
