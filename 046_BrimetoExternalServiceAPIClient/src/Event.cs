using Newtonsoft.Json.Linq;

namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// An event of an execution as the service sends it.
    /// </summary>
    public class Event
    {
        public int Id { get; set; }

        public int ExecutionId { get; set; }

        public EventTypes EventType { get; set; }

        public JObject Content { get; set; }
    }
}
