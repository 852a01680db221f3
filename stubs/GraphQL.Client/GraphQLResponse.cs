// Stand-in for GraphQL.Primitives (namespace GraphQL), written for this project: a GraphQL answer
// {"data", "errors"} as the proxies (017) and the subscription handlers (003, 005, 007) read it.
namespace GraphQL
{
    public class GraphQLResponse<T>
    {
        public T Data { get; set; }

        /// <summary>
        /// Null when the server sent no errors.
        /// </summary>
        public GraphQLError[] Errors { get; set; }
    }

    public class GraphQLError
    {
        public string Message { get; set; }
    }
}
