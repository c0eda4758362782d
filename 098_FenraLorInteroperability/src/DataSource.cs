using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A class representing the data source with all connection properties.
    /// </summary>
    [DataContract]
    public class DataSource
    {
        /// <summary>
        /// The human display name of the data source. This does not have to
        /// be unique.
        /// </summary>
        [DataMember]
        public string Name;
        /// <summary>
        /// The provider type to be used for this data source. This is the hidden
        /// type of the provider, not the display name. This does not have to be unique.
        /// </summary>
        [DataMember]
        public string ProviderType;
        /// <summary>
        /// A collection of key-value parameters used to connect to the data source.
        /// This collection is automatically initialized when the class is created.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> ConnectionProperties;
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
        /// Creates the DataSource object and initializes the ConnectionProperties
        /// collection.
        /// </summary>
        public DataSource()
        {
            // Starts empty, not null. A DataContractSerializer does not call this constructor, so
            // a deserialized instance lacking the member has null here.
            ConnectionProperties = new Dictionary<string,string>();
        }
    }
}
