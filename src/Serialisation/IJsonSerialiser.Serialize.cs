using RestSharp.Deserializers;
using RestSharp.Serializers;

namespace Quanevio.Serialisation
{
    /// <summary>
    /// Interface to present a common API for serialising/deserialising to JSON
    /// </summary>
    public partial interface IJsonSerialiser : ISerializer, IDeserializer
    {
        /// <summary>
        /// Hides the inherited Serialize so that one JSON serialiser serves both request bodies and
        /// responses.
        /// </summary>
        new string Serialize(object obj);
    }
}
