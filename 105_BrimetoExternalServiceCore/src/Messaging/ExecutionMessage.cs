/*
 * Settable message describing one execution of an activity: its id, the activity Guid, input
 * values, and string-valued instance state.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.ExternalService.Core.Messaging
{
    public class ExecutionMessage
    {
        public int ExecutionId { get; set; }
        public Guid ActivityId { get; set; }
        public IReadOnlyDictionary<string, object> Input { get; set; }
        public IReadOnlyDictionary<string, string> InstanceState { get; set; }
    }
}
