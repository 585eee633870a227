using System;

namespace Quanevio.Serialisation
{

    /**
     * Annotation to be attached to parent model classes. This sets up
     * the possible child types to bind when deserializing a child json.
     * The StringValue corresponds to the discrimination attribute (e.g. "type")
     * and the DtoType is the model class the json corresponds to.
     */
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class ChildType : Attribute
    {
        /// <summary>
        /// Matched exactly, case included, against the value of the discriminating field.
        /// </summary>
        public string StringValue { get; set; }

        /// <summary>
        /// The concrete class built when StringValue matches.
        /// </summary>
        public Type DtoType { get; set; }
    }
}
