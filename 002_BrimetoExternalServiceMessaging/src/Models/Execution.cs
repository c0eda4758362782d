using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Messaging.Models
{
    /// <summary>
    /// An execution database entity which contains all required information for an execution(task)
    /// </summary>
    public class Execution
    {
        /// <summary>
        /// Local auto incremental id
        /// </summary>
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// The post id which this execution is associated with
        /// </summary>
        [Required]
        public Guid PostId { get; set; }

        /// <summary>
        /// The id of the activity binds to this execution
        /// </summary>
        [Required]
        public Guid ActivityId { get; set; }

        /// <summary>
        /// The version of the activity that was used to create the execution.
        /// </summary>
        [Required]
        public int ActivityVersion { get; set; }

        /// <summary>
        /// The inputs for the execution
        /// </summary>
        [Required]
        public IReadOnlyDictionary<string, object> Input { get; set; }

        /// <summary>
        /// The current status of the execution
        /// </summary>
        public ActionStatus Status { get; set; }

        /// <summary>
        /// The current percentage progress of the execution. A number between 0 to 100.
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// The current progress message of the execution
        /// </summary>
        public string ProgressMessage { get; set; } = string.Empty;

        /// <summary>
        /// The UTC datetime when the execution was created
        /// </summary>
        public DateTime DateCreatedUtc { get; set; }

        /// <summary>
        /// The UTC datetime when the execution status was updated to the current status
        /// </summary>
        public DateTime DateStatusUpdatedUtc { get; set; }

        /// <summary>
        /// The reason associated with the current status update (For example, failure reason)
        /// </summary>
        public string StatusUpdateReason { get; set; }

        /// <summary>
        /// The output of the execution
        /// </summary>
        public IReadOnlyDictionary<string, object> Output { get; set; }

        /// <summary>
        /// The instance state of the execution which kept by the external service
        /// </summary>
        public IReadOnlyDictionary<string, string> InstanceState { get; set; }

        /// <summary>
        /// Table timestamp for handling concurrency
        /// </summary>
        [JsonIgnore]
        [Timestamp]
        public byte[] Timestamp { get; set; }
    }
}
