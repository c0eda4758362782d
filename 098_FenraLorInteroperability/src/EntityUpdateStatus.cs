using System;
using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A class representing the result of updating a single entity.
    /// </summary>
    [DataContract]
    public class EntityUpdateStatus
    {
        /// <summary>
        /// The ID of the updated entity.
        /// </summary>
        [DataMember]
        public Guid EntityID;
        /// <summary>
        /// Indicates whether the update succeeded.
        /// </summary>
        [DataMember]
        public bool UpdateSuccessful;
        /// <summary>
        /// The reason the update failed.
        /// </summary>
        [DataMember]
        public UpdateError ReasonForFailure;
        /// <summary>
        /// The identifier of the entity as supplied by the provider.
        /// </summary>
        [DataMember]
        public string ExternalID;

        /// <summary>
        /// Creates an empty EntityUpdateStatus.
        /// </summary>
        public EntityUpdateStatus()
        {
        }
    }
}
