using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A data contract class representing the definition of an entity, or Feature.
    /// </summary>
    [DataContract]
    [KnownType(typeof(int))]
    [KnownType(typeof(double))]
    [KnownType(typeof(float))]
    [KnownType(typeof(string))]
    [KnownType(typeof(DateTime))]
    [KnownType(typeof(DBNull))]
    public class EntityDefinition
    {
        /// <summary>
        /// The unique identifier of the entity definition. Use MakeUniqueEntityDefinitionID
        /// to ensure unique ids for attribute definitions.
        /// </summary>
        [DataMember]
        public string ID;
        /// <summary>
        /// The name of the Entity, this does not need to be unique.
        /// </summary>
        [DataMember]
        public string Name;
        /// <summary>
        /// The optional human readable description of the entity.
        /// </summary>
        [DataMember]
        public string Description;
        /// <summary>
        /// The Entity group. Commonly used for Configurator.
        /// </summary>
        [DataMember]
        public string Group;
        /// <summary>
        /// The type of geometry. This should be the same type as all 
        /// the entities that will be part of this Entity definition.
        /// </summary>
        [DataMember]
        public GeometryType GeometryType;
        /// <summary>
        /// Indicate whether an NULL geometry is considered valid, or the 
        /// geometry is required for an entity.
        /// </summary>
        [DataMember]
        public bool GeometryRequired;
        /// <summary>
        /// A list of definitions of attributes for this entity.
        /// </summary>
        [DataMember]
        public List<AttributeDefinition> AttributeDefinitions;
        /// <summary>
        /// ExternalID of the attribute that is the primary key.Empty for datasets wiithout a primary key.
        /// </summary>
        [DataMember]
        public string PrimaryKey;
        /// <summary>
        /// Coordinate system of the feature class. Null if the coordinate is unknown.
        /// </summary>
        [DataMember]
        public string CoordinateSystem;
        /// <summary>
        /// Provides the extent of the feature class data in network format.
        /// </summary>
        [DataMember]
        public WorldRectangle Extent;
        /// <summary>
        /// True if the feature class has elevation.
        /// </summary>
        [DataMember]
        public bool HasZ;
        /// <summary>
        /// Minimum elevation value of the feature class data if it has elevation.
        /// </summary>
        [DataMember]
        public double? MinZ;
        /// <summary>
        /// Maximum elevation value of the feature class data if it has elevation
        /// </summary>
        [DataMember]
        public double? MaxZ;

        /// <summary>
        /// Indicate whether the Entity feature class can be edited or not.
        /// </summary>
        [DataMember]
        public bool IsEditable;

        /// <summary>
        /// Data exchanged between a provider and the hosting application.
        /// Since the data becomes part of the source/destination configuration,
        /// this string data is stored as a full string, so it should be 
        /// relatively small and managable.
        /// </summary>
        [DataMember]
        public string ProviderData;
        /// <summary>
        /// Data exchanged between the provider and an application, but IGNORED
        /// by the configurator. This can be used to store applicationspecific
        /// information without adding extensions to the interop. This string
        /// data is stored as is in the configurator, so its length is virtually
        /// unlimited.
        /// </summary>
        [DataMember]
        public string ApplicationData;
        /// <summary>
        /// Allows the creation of a new ID for an attribute definition from an initial id that matches 
        /// no existing IDs in the collection of AttributeDefinitions attached to this object.
        /// </summary>
        /// <param name="initialID">The id you would like to start with.</param>
        /// <returns>An ID not already used in the attribute definitions collection.</returns>
		public string MakeUniqueAttributeDefinitionID(string initialID)
		{
            // The collision check ignores case, so "Name" and "NAME" count as the same ID. Throws
            // if AttributeDefinitions is null.
            return DataProviderManager.MakeUniqueID(initialID, (from ad in AttributeDefinitions select ad.ID).ToList());
		}

        /// <summary>
        /// Compares the name and ID of ths EntityDefinition with another and indicates a match if they are the same, 
        /// ignoring case.
        /// </summary>
        /// <param name="ed">The ED to match against.</param>
        /// <returns>True if the ED names and ids are case insensitive equal.</returns>
        public bool Matches(EntityDefinition ed)
        {
            // Both Name and ID must match, ignoring case. ed must not be null.
            return String.Equals(Name, ed.Name, StringComparison.InvariantCultureIgnoreCase)
                && String.Equals(ID, ed.ID, StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Creates a new EntityDefinition and initializes the AttributeDefinitions collection.
        /// </summary>
        public EntityDefinition()
        {
            AttributeDefinitions = new List<AttributeDefinition>();
        }
        /// <summary>
        /// Creates a new EntityDefinition from another and creates a copy of
        /// the attribute definitions. Only the string references of the domains
        /// are copied, not the entire domain.
        /// </summary>
        /// <param name="other">The EntityDefinition to copy.</param>
        public EntityDefinition(EntityDefinition other)
        {
            ID = other.ID;
            Name = other.Name;
            Description = other.Description;
            Group = other.Group;
            GeometryType = other.GeometryType;
            GeometryRequired = other.GeometryRequired;
            PrimaryKey = other.PrimaryKey;
            CoordinateSystem = other.CoordinateSystem;
            // IsEditable is not copied and stays false in the copy. Extent is copied by reference
            // if WorldRectangle is a class.
            Extent = other.Extent;
            HasZ = other.HasZ;
            MinZ = other.MinZ;
            MaxZ = other.MaxZ;
            ProviderData = other.ProviderData;
            ApplicationData = other.ApplicationData;

            AttributeDefinitions = new List<AttributeDefinition>();
            // Each attribute definition is copied, but domains are still shared, because the copy
            // constructor assigns them by reference.
            foreach (AttributeDefinition ad in other.AttributeDefinitions)
            {
                AttributeDefinitions.Add(new AttributeDefinition(ad));
            }
        }
    }
}
