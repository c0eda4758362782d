using System;
using System.Collections.Generic;

namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// An execution (task) of an activity as the service takes and sends it.
    /// </summary>
    public class Execution
    {
        public int Id { get; set; }

        public Guid PostId { get; set; }

        public Guid ActivityId { get; set; }

        public int ActivityVersion { get; set; }

        /// <summary>
        /// These have no initializer, so Input, Output and InstanceState stay null until assigned.
        /// </summary>
        public IDictionary<string, object> Input { get; set; }

        public ActionStatus Status { get; set; }

        public int Progress { get; set; }

        public string ProgressMessage { get; set; }

        /// <summary>
        /// Utc is only in the name. Kind is whatever the deserializer sets.
        /// </summary>
        public DateTime DateCreatedUtc { get; set; }

        public DateTime DateStatusUpdatedUtc { get; set; }

        public string StatusUpdateReason { get; set; }

        public IDictionary<string, object> Output { get; set; }

        public IDictionary<string, string> InstanceState { get; set; }
    }
}
