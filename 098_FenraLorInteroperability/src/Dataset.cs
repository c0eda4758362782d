using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A class representing the dataset including schema, entity definitions, etc.
    /// </summary>
    [DataContract]
    public class Dataset
    {
        /// <summary>
        /// The data schema for the data set.
        /// </summary>
        [DataMember]
        public Schema Schema;
        /// <summary>
        /// The actual data source name when read in.
        /// </summary>
        [DataMember]
        public string Name;
        /// <summary>
        /// The collection of entities that make up the data set.
        /// </summary>
        [DataMember]
        public List<Entity> Entities;
        /// <summary>
        /// The collection of relationships between the entities.
        /// </summary>
        [DataMember]
        public List<Relationship> Relationships;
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
        /// A folder containing all referenced files from this dataset. The
        /// application setting this parameter is responsible for cleaning up
        /// the folder after processing the data is finished.
        /// </summary>
        [DataMember]
        public string AttachedFilesFolder;
        /// <summary>
        /// Creates a Dataset object and initializes the Entities and Relationships collections.
        /// </summary>
        public Dataset()
        {
            // Collections start empty rather than null, but deserialization does not run this
            // constructor, so deserialized instances may still hold null.
            Entities = new List<Entity>();
            Relationships = new List<Relationship>();
        }

    }
}
