using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Messaging.Models
{
    /// <summary>
    /// A event object that is extracted from posts
    /// </summary>
    public class Event
    {
        /// <summary>
        /// The event id of this event
        /// </summary>
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// The execution id which this event is extracted from
        /// </summary>
        [Required]
        public int ExecutionId { get; set; }

        /// <summary>
        /// The type of the event
        /// </summary>
        [Required]
        public EventTypes EventType { get; set; }

        /// <summary>
        /// The event content which is stored in JSON format
        /// </summary>
        [Required]
        public JObject Content { get; set; }
    }
}
