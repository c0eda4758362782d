using System.Collections.Generic;
using System.Linq;

namespace FenraLor.Interoperability
{
    using System.Runtime.Serialization;

    /// <summary>
    /// EntityDefinitions and RelationshipDefinitions are set to empty lists by the constructor.
    /// </summary>
    [DataContract]
    public class Schema 
    {
        public Schema()
        {
            EntityDefinitions = new List<EntityDefinition>();
            RelationshipDefinitions = new List<RelationshipDefinition>();
        }
        /// <summary>
        /// The Data Source from which the schema was obtained.
        /// </summary>
        [DataMember]
        public DataSource DataSource;
        /// <summary>
        /// The name of the schema.
        /// </summary>
        /// <remarks>
        /// This is a user friendly name that can be used to identify the schema. In the case
        /// of relational data the name comes from the RDB, in many respects this is equivalent to
        /// a Database name in a relational database.
        /// </remarks>
        [DataMember]
        public string Name;
        /// <summary>
        /// Gets the collection of entity definitions.
        /// </summary>
        [DataMember]
        public List<EntityDefinition> EntityDefinitions;
        /// <summary>
        /// Gets the collection of relationship definitions.
        /// </summary>
        [DataMember]
        public List<RelationshipDefinition> RelationshipDefinitions;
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
		
        /// <summary>
        /// For a given initial ID, returns a unique ID by adding a numeric suffix as necessary
        /// </summary>
        /// <param name="initialID">The basic ID with which to start.</param>
        /// <returns>The unique ID.</returns>
        public string MakeUniqueEntityDefinitionID(string initialID)
        {
            // Uniqueness is checked only against the entity definition IDs in this schema, not
            // against the relationship definitions.
            return DataProviderManager.MakeUniqueID(initialID, this.EntityDefinitions.Select(ed => ed.ID).ToList());
        }
    }
}
