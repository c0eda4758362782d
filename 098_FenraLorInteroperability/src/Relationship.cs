using System;
using System.Runtime.Serialization;
using FenraLor.Interoperability;

namespace FenraLor.Interoperability
{
	/// <summary>
	/// Class representing a generic relationship that is part of a DataSource object.
	/// </summary>
	[DataContract]
    public class Relationship 
	{
		/// <summary>
        /// Unique identifier.
        /// </summary>
        /// <remarks>
        /// Identifies this relationship across sessions.
        /// </remarks>
        [DataMember]
        public Guid ID { get; private set; }

        /// <summary>
        /// Initializes a new instance of the Relationship class.
        /// </summary>
        public Relationship()
        {
            // A fresh Guid is made for each new instance; the private setter still lets the data
            // contract serializer restore a stored ID.
            ID = Guid.NewGuid();
        }
        /// <summary>
        /// A unique string that  can be used to uniquely identify the relationship in the origin data source.
        /// </summary>
        [DataMember]
        public string ExternalID;
        /// <summary>
        /// The unique identifier for the definition (or type) of this relationship.
        /// </summary>
        [DataMember]
        public string RelationshipDefinitionID;
        /// <summary>
        /// The id of the Entity where relationship originates.
        /// </summary>
        [DataMember]
        public Guid OriginEntityID;
        /// <summary>
        /// The id of the Entity where relationship ends.
        /// </summary>
        [DataMember]
        public Guid DestinationEntityID;
        /// <summary>
        /// A collection of provider specific data typically in an xml format see <see cref="Entity.ProviderData"/>.
        /// </summary>
        [DataMember]
        public string ProviderData;
        /// <summary>
        /// This property is unused internally, but can be used by applications as they wish.
        /// </summary>
        [DataMember]
        public string ApplicationData;
    }
    /// <summary>
    /// Cardinality types of a relationship definition.
    /// </summary>
    public enum CardinalityType
    {
        /// <summary>
        /// One to one.
        /// </summary>
        OneToOne,
        /// <summary>
        /// One to many.
        /// </summary>
        OneToMany,
        /// <summary>
        /// Many to one.
        /// </summary>
        ManyToOne,
        /// <summary>
        /// Many to many.
        /// </summary>
        ManyToMany,
        /// <summary>
        /// Not specified.
        /// </summary>
        Unspecified
    }
}
