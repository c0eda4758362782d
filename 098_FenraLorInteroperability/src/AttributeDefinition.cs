using System;
using System.Linq;
using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A data contract class representing the definition of an attribute of an entity.
    /// </summary>
    [DataContract]
    public class AttributeDefinition
    {
        /// <summary>
        /// The unique identifier of the attribute definition.
        /// </summary>
        [DataMember]
        public string ID;
        /// <summary>
        /// The name of the attribute.
        /// </summary>
        [DataMember]
        public string Name;
        /// <summary>
        /// The optional human readable description of the attribute.
        /// </summary>
        [DataMember]
        public string Description;
        /// <summary>
        /// The data type of the attribute values.
        /// </summary>
        [DataMember]
        public AttributeType Type;
        /// <summary>
        /// Indicates whether the attribute accepts null values.
        /// </summary>
        [DataMember]
        public bool Nullable;
        /// <summary>
        /// Indicates whether the attribute is read only.
        /// </summary>
        [DataMember]
        public bool ReadOnly;
        /// <summary>
        /// Indicates whether the attribute can hold multiple values.
        /// </summary>
        [DataMember]
        public bool MultipleValues;
        /// <summary>
        /// The length of the attribute values.
        /// </summary>
        [DataMember]
        public int Length;
        /// <summary>
        /// The scale of numeric attribute values.
        /// </summary>
        [DataMember]
        public int Scale;
        /// <summary>
        /// The default value of the attribute.
        /// </summary>
        [DataMember]
        public object DefaultValue;
        /// <summary>
        /// The domain restricting the attribute values.
        /// </summary>
        [DataMember]
        public Domain Domain;
        /// <summary>
        /// Data exchanged between a provider and the hosting application.
        /// </summary>
        [DataMember]
        public string ProviderData;
        /// <summary>
        /// Data exchanged between the provider and an application, but ignored
        /// by the configurator.
        /// </summary>
        [DataMember]
        public string ApplicationData;

        /// <summary>
        /// Creates an empty AttributeDefinition.
        /// </summary>
        public AttributeDefinition()
        {
        }

        /// <summary>
        /// Creates a new AttributeDefinition from another. Only the reference
        /// of the domain is copied, not the entire domain.
        /// </summary>
        /// <param name="other">The AttributeDefinition to copy.</param>
        public AttributeDefinition(AttributeDefinition other)
        {
            // Shallow copy. DefaultValue and Domain share the same instances as the source, so
            // mutating a shared Domain affects both definitions.
            ID = other.ID;
            Name = other.Name;
            Description = other.Description;
            Type = other.Type;
            Nullable = other.Nullable;
            ReadOnly = other.ReadOnly;
            MultipleValues = other.MultipleValues;
            Length = other.Length;
            Scale = other.Scale;
            DefaultValue = other.DefaultValue;
            Domain = other.Domain;
            ProviderData = other.ProviderData;
            ApplicationData = other.ApplicationData;
        }
    }
}
