// Stand-in for GraphQL.Client.Serializer.Newtonsoft, written for this project: reads and writes the
// GraphQL JSON with Newtonsoft.Json.
using GraphQL.Client.Abstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GraphQL.Client.Serializer.Newtonsoft
{
    public class NewtonsoftJsonSerializer : IGraphQLJsonSerializer
    {
        // The result types (013 Interfaces.WFM / .LW) name their enum values with [EnumMember] and carry
        // no converter of their own, so enums go as strings.
        private readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            Converters = { new StringEnumConverter() }
        };

        public string SerializeToString(object value)
        {
            return JsonConvert.SerializeObject(value, _settings);
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, _settings);
        }
    }
}
