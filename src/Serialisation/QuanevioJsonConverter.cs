/*
 * Reads polymorphic JSON. When an object is met, the declared type's ChildAttribute names the
 * discriminator field (default 'type'), and that field's value is matched against the type's
 * ChildType entries to pick the concrete class to build. Arrays are read element by element
 * through the same logic. Parse failures surface as a JsonProcessingException that holds the
 * offending JSON, and writing is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Quanevio.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quanevio.Serialisation
{
    public class QuanevioJsonConverter : JsonConverter
    {
        /// <summary>
        /// Returns true only for the ChildType attribute type itself, not for any model type.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(ChildType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.TokenType == JsonToken.StartArray)
            {
                // Assumes the target is a generic collection whose first type argument is the
                // element type, for example IList<RewardDto>. The result is always a new List of
                // that element type.
                var genericType = objectType.GenericTypeArguments[0];
                var listType = typeof(List<>);
                var constructedListType = listType.MakeGenericType(genericType);
                var outputList = (IList)Activator.CreateInstance(constructedListType);
                // Read() moves from StartArray to the first element. After each element is read,
                // the reader sits on that element's last token, so the next Read() moves on to the
                // following element or to EndArray. An empty array returns an empty list.
                if (reader.Read())
                {
                    while (reader.TokenType != JsonToken.EndArray)
                    {
                        // Elements are read recursively, so each object in the array gets its own
                        // discriminator lookup.
                        outputList.Add(ReadJson(reader, genericType, null, serializer));
                        reader.Read();
                    }
                }

                return outputList;
            }

            if (reader.TokenType == JsonToken.StartObject)
            {
                // Loading the whole object first lets the discriminator be found wherever it
                // appears in the object, before the class is chosen.
                var jObject = JObject.Load(reader);
                return ConvertToObject(jObject, objectType, serializer);
            }

            // Primitive tokens fall through to the serializer's normal handling for objectType.
            return serializer.Deserialize(reader, objectType);
        }

        private object ConvertToObject(JObject jo, Type genericType, JsonSerializer serializer)
        {
            try
            {
                var resultType = SearchGenericType(genericType, jo, serializer);
                return jo.ToObject(resultType, serializer);
            }
            catch (JsonProcessingException) {
                throw;
            }
            catch (Exception e)
            {
                throw CreateJsonException("Error parsing JSON", jo.ToString(), e);
            }
        }

        private Type SearchGenericType(Type genericType, JObject jo, JsonSerializer serializer)
        {
            var attributes = genericType.GetCustomAttributes(false);
            // Only attributes declared directly on the type are read, because inherit is false.
            // Without a ChildAttribute the field name 'type' is used.
            var discriminationAttribute = attributes.OfType<ChildAttribute>().FirstOrDefault()?.AttributeName ?? "type";

            // A missing field and an empty value both count as missing and raise the same error.
            var strValue = jo[discriminationAttribute]?.ToString();
            if (string.IsNullOrEmpty(strValue))
            {
                throw CreateJsonException("Missing required '" + discriminationAttribute + "' field", jo.ToString());
            }

            // The match is exact and case-sensitive, and the first matching ChildType entry wins.
            // Example: {"type":"level"} picks the DtoType of the entry whose StringValue is
            // "level".
            var resultType = attributes.OfType<ChildType>().FirstOrDefault(x => x.StringValue == strValue)?.DtoType;
            if (resultType == null)
            {
                var message = "Could not find child class for base Class [" + genericType.FullName + "] and StringValue [" + strValue + "]. Is [" + genericType.FullName + "] missing a [ChildType] annotation?";
                throw CreateJsonException(message, jo.ToString());
            }

            return resultType;
        }

        private JsonProcessingException CreateJsonException(string message, string json, Exception inner = null)
        {
            return new JsonProcessingException(message, json, inner);
        }

        /// <summary>
        /// With CanWrite false, Newtonsoft.Json uses its default writing for these types, so
        /// WriteJson is not reached through the serializer.
        /// </summary>
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException("This converter only reads JSON");
        }
    }
}
