using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A class representing the value of an attribute with a reference to its definition.
    /// </summary>
    [DataContract]
    [KnownType(typeof(int))]
    [KnownType(typeof(double))]
    [KnownType(typeof(float))]
    [KnownType(typeof(string))]
    [KnownType(typeof(DateTime))]
    [KnownType(typeof(DBNull))]
    public class AttributeValue
    {
        /// <summary>
        /// The ID of this value's definition.
        /// </summary>
        [DataMember]
        public string AttributeDefinitionID; //Points to the AttributeDefinition that has the description of this value

        /// <summary>
        /// A null representation specific to Interoperability. Usually stored
        /// as a DBNull.Value in an attribute value.
        /// </summary>
        public static object NullValue = DBNull.Value;
        /// <summary>
        /// The actual value read from or to be written to the data source.
        /// </summary>
        [DataMember]
        public object Value;
        /// <summary>
        /// Creates a blank AttributeValue.
        /// </summary>
		public AttributeValue()
		{
		}
    }

    /// <summary>
    /// A class representing a real world entity in a data source including
    /// its actual values as well as a definition.
    /// </summary>
    [DataContract]
    public class Entity
    {
        /// <summary>
        /// The EntityDefinition associated with this entity.
        /// </summary>
        [DataMember]
        public string EntityDefinitionID;  //Points to the EntityDefinition that has the description of this entity
        /// <summary>
        /// A unique identifier of the entity as supplied by the provider.
        /// </summary>
        [DataMember]
        public string ExternalID; //used by the mobile database (primary key)

        /// <summary>
        /// A unique ID specific to the data set or data source.
        /// </summary>
        [DataMember]
        public Guid ID { get; private set; } //Used for linking entities and relationships, also by the configurator for preview

        /// <summary>
        /// The geometry of the entity.
        /// </summary>
        public Geometry Geometry;
        /// <summary>
        /// A byte array containing a Well Known Byte representation of the
        /// geometry. This frees up the application from having to extend
        /// the Geometry object heirarchy if it contains geometry types not
        /// already covered.
        /// </summary>
		[DataMember]
		public byte[] GeometryAsWkb
		{
			// Geometry is not a DataMember. It travels only through this WKB property, so it must
			// round-trip through WkbGeometryHelper.
			get
			{
				// A missing geometry is written as a null point, so the serialized form never
				// holds a null array.
				if (Geometry == null)
					return WkbGeometryHelper.NullGeometry2Wkb(GeometryType.Point, 0, false);
				else
					return WkbGeometryHelper.Geometry2Wkb(Geometry, 0, Geometry.HasZ);
			}
			set
			{
				// Reading the serialized bytes rebuilds Geometry, replacing any geometry already
				// set.
				Geometry = WkbGeometryHelper.Wkb2Geometry(value);
			}
		}
        /// <summary>
        /// The collection of attribute values for this entity.
        /// </summary>
        [DataMember]
		public List<AttributeValue> AttributeValues;

        /// <summary>
        /// Data exchanged between a provider and the hosting application.
        /// This data is stored as a full string in the configurator, so 
        /// should be kept relatively small.
        /// </summary>
        [DataMember]
        public string ProviderData;

        /// <summary>
        /// Data exchanged between the application and a provider, but ignored
        /// by the configurator. This data is stored as is, so its length
        /// should not affect the configurator.
        /// </summary>
        [DataMember]
        public string ApplicationData;

        /// <summary>
        /// Creates the Entity Object, generating a unique ID and initializing the collections.
        /// </summary>
        public Entity()
        {
            // A fresh Guid for each new entity. The private setter is still a DataMember, so
            // deserialization restores the original ID.
            ID = Guid.NewGuid();
            AttributeValues = new List<AttributeValue>();
        }
    }
}
