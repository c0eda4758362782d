/*
 * Read-only message pairing an execution id and event type with a payload serialized as a JSON
 * string, all set once in the constructor.
 */
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.Messaging
{
    public class EventMessage
    {
        public EventMessage(int executionId, EventTypes eventType, string jsonContent)
        {
            ExecutionId = executionId;
            EventType = eventType;
            JsonContent = jsonContent;
        }

        public int ExecutionId { get; }
        public EventTypes EventType { get; }
        public string JsonContent { get; }
    }
}
