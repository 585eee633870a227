/*
 * Controls how models are written to JSON. Every property name gets a lower-case first letter, and
 * a model that records its set fields writes only those fields, so unset properties are left out
 * of request bodies instead of being sent as nulls. The one exception is 'type' on a model with a
 * type attribute, which is always written.
 */
using System.Reflection;

using Quanevio.Common.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Quanevio.Serialisation
{
    public class DtoToJsonFieldsContractResolver : DefaultContractResolver  
    {
        public static readonly DtoToJsonFieldsContractResolver Instance = new DtoToJsonFieldsContractResolver();

        protected override JsonProperty CreateProperty(MemberInfo member,
            MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);            
            property.PropertyName = StringUtils.FirstLetterToLower(property.PropertyName);

            // This check runs for each instance at write time, and the type check comes first so
            // 'type' is written even if it was never set. Example: a model whose InitialisedFields
            // holds only 'name' writes 'name' and skips 'description'.
            property.ShouldSerialize = instance =>
            {
                if (instance is HasTypeAttribute && property.PropertyName.Equals("type"))
                {
                    return true;
                }
                if (instance is HasInitialisedData)
                {
                    return ((HasInitialisedData) instance).InitialisedFields.Contains(property.PropertyName);
                }
                return true;
            };
            
            return property;
        }
    }
}
