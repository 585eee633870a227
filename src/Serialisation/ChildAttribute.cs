using System;

namespace Quanevio.Serialisation
{
    /**
     * Annotation to be attached to parent model classes. This indicates which
     * attribute will be used to detect the child model class to deserialize.
     * The value will be compared with the declared child types.
     * This attribute allows to register and deserialize child model classes without
     * declaring an interface first.
     */
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public class ChildAttribute : Attribute
    {
        /// <summary>
        /// The JSON field whose value selects the child type. When no ChildAttribute is present the
        /// converter uses "type".
        /// </summary>
        public string AttributeName { get; set; }
    }
}
