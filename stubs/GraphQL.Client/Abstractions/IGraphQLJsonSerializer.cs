// Stand-in for GraphQL.Client.Abstractions, written for this project: the serializer a
// GraphQLHttpClient writes its requests and reads its answers with.
namespace GraphQL.Client.Abstractions
{
    public interface IGraphQLJsonSerializer
    {
        string SerializeToString(object value);

        T Deserialize<T>(string json);
    }
}
