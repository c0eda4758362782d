/*
 * Collects an event's type, name, action, label and string parameters through setters, then turns
 * them into either an Event carrying a parameter dictionary or a GA3Event carrying action and
 * label. Callers set every field first and call one build method last, because each build method
 * reads the fields as they stand at that moment.
 */
using System.Collections.Generic;
using ZensaRix.src.model;

namespace ZensaRix.src
{
    public class EventBuilder
    {
        private EventType type;
        private readonly string name;
        private string eventaction;
        private string eventlabel;
        private Dictionary<string, string> parameters = new Dictionary<string, string>();

        public EventBuilder()
        {
        }

        public EventBuilder(string name)
        {
            this.name = name;
        }

        public void SetEventType(EventType type)
        {
            this.type = type;
        }

        public void SetEventAction(string action)
        {
            this.eventaction = action;
        }

        public void SetEventLabel(string label)
        {
            this.eventlabel = label;
        }

        public void SetEventParameter(string name, string value)
        {
            // Add throws if the key is already present, so calling Build twice on one builder
            // throws, as do parameters that already hold event_type.
            parameters.Add(name, value);
        }


        public void SetEventParameters(Dictionary<string, string> parameters)
        {
            // Keeps the caller's dictionary itself rather than a copy, so the event_type entry
            // that Build adds lands in that dictionary.
            this.parameters = parameters;
        }

        public Event Build()
        {
            SetEventParameter("event_type", type.ToString());

            return new Event
            {
                Name = name,
                Type = type,
                Params = parameters
            };
        }

        /// <summary>
        /// Uses only the type, action and label; the name and the parameter dictionary are not
        /// carried over.
        /// </summary>
        public Event BuildGA3()
        {
            return new GA3Event
            {
                Type = type,
                EventAction = eventaction,
                EventLabel = eventlabel
            };
        }
    }
}
