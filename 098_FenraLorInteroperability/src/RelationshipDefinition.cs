using System;
using System.Runtime.Serialization;
using FenraLor.Interoperability;

namespace FenraLor.Interoperability
{
	/// <summary>
	/// Strongly typed relationship definition for a given data type (really only called by strongly typed
	/// relationship providers).
	/// </summary>
	[DataContract]
    public class RelationshipDefinition 
	{
		/// <summary>
        /// Unique identifier.
        /// </summary>
        /// <remarks>
        /// Identifies this relationship across sessions.
        /// </remarks>
        [DataMember]
        public string ID;
        /// <summary>
        /// The name of the relationship represented by this definition.
        /// </summary>
        [DataMember]
        public string Name;
        /// <summary>
        /// The description of the relationship represented by this definition.
        /// </summary>
        [DataMember]
        public string Description;
        /// <summary>
        /// The general type of relationship represented in this definition.
        /// </summary>
        [DataMember]
        public RelationshipType Type;
        /// <summary>
        /// The cardinality of this relationship definition.
        /// </summary>
        [DataMember]
        public CardinalityType Cardinality;
        /// <summary>
        /// The unique identifier of the origin entity type of the relationships.
        /// </summary>
        [DataMember]
        public string OriginEntityDefinitionID;
        /// <summary>
        /// The unique identifier of the destination entity type of the relationships.
        /// </summary>
        [DataMember]
        public string DestinationEntityDefinitionID;
        /// <summary>
        /// The property name of the primary key in the origin entity type of the relationship.
        /// </summary>
        [DataMember]
        public string OriginPrimaryKey;
        /// <summary>
        /// The property name of the entity that contains the origin's primary key as its foreign key.
        /// </summary>
        [DataMember]
        public string OriginForeignKey;
        /// <summary>
        /// The property name of the primary key in the destination entity type of the relationship.
        /// </summary>
        [DataMember]
        public string DestinationPrimaryKey;
        /// <summary>
        /// The property name of the entity that contains the destination's primary key as its foreign key.
        /// </summary>
        [DataMember]
        public string DestinationForeignKey;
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
}
