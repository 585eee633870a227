using Newtonsoft.Json;
using RestSharp.Deserializers;
using RestSharp.Serializers;

namespace Quanevio.Serialisation
{
    /// <summary>
    /// One object serves RestSharp as both the request serializer and the response deserializer.
    /// </summary>
    public partial interface IJsonSerialiser : ISerializer, IDeserializer
    {
    }
}
