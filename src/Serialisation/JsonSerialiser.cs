/*
 * Implements the RestSharp serializer and deserializer pair with Newtonsoft.Json. Outgoing objects
 * are written as indented JSON through the field-tracking contract resolver. Incoming response
 * bodies are parsed into the requested type only when the response reports success.
 */
using System.IO;

using Newtonsoft.Json;
using RestSharp.Deserializers;

namespace Quanevio.Serialisation
{
    public class JsonSerialiser : IJsonSerialiser
    {
        private readonly Newtonsoft.Json.JsonSerializer serializer;
        private readonly JsonSerializerSettings deserialiserSettings;

        public JsonSerialiser()
        {
            ContentType = "application/json";
            // Nulls and defaults are included, but the contract resolver still drops fields a
            // model never set. So a null that was set on purpose is sent, while an untouched
            // property is omitted. Type names are never written.
            serializer = new Newtonsoft.Json.JsonSerializer
            {
                Formatting = Formatting.Indented,
                NullValueHandling = NullValueHandling.Include,
                DefaultValueHandling = DefaultValueHandling.Include,
                ContractResolver = DtoToJsonFieldsContractResolver.Instance,
                TypeNameHandling = TypeNameHandling.None
            };
            // Unknown response fields are ignored, so extra fields returned by the server do not
            // break parsing. Date text is kept as the server sent it.
            deserialiserSettings = new JsonSerializerSettings
            {
                DateParseHandling = DateParseHandling.None,
                NullValueHandling = NullValueHandling.Include,
                DefaultValueHandling = DefaultValueHandling.Include,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                TypeNameHandling = TypeNameHandling.None,
            };
        }

        public string Serialize(object obj)
        {
            using (var stringWriter = new StringWriter())
            {
                using (var jsonTextWriter = new JsonTextWriter(stringWriter))
                {
                    jsonTextWriter.Formatting = Formatting.Indented;
                    jsonTextWriter.QuoteChar = '"';

                    serializer.Serialize(jsonTextWriter, obj);
                    return stringWriter.ToString();
                }
            }
        }

        public T Deserialize<T>(RestSharp.IRestResponse response)
        {
            // A failed response gives the type's default, which is null for reference types,
            // instead of an exception, so callers must be ready for null. The content is not
            // parsed in that case.
            if (response.IsSuccessful) {
                return JsonConvert.DeserializeObject<T>(response.Content, deserialiserSettings);
            }
            return default(T);
        }

        /// <summary>
        /// DateFormat, RootElement and Namespace belong to the RestSharp contracts and are not read
        /// anywhere in this class.
        /// </summary>
        public string DateFormat { get; set; }

        public string RootElement { get; set; }

        public string Namespace { get; set; }

        public string ContentType { get; set; }
    }
}
