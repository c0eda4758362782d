/*
 * Payload types for event messages. Each derives from EventContentBase, which stamps a UTC time
 * when the object is built. Output carries result values with instance state, progress carries a
 * bounded percentage with text, and status carries an ActionStatus with a reason.
 */
using System;
using System.Collections.Generic;
using Brimeto.ExternalService.Core.Activity;

namespace Brimeto.ExternalService.Core.Messaging.MessageContent
{
    public abstract class EventContentBase
    {
        /// <summary>
        /// Set by the initializer before any derived constructor body runs; only subclasses can
        /// overwrite it.
        /// </summary>
        public DateTime UpdateTimeUtc { get; protected set; } = DateTime.UtcNow;
    }

    public class OutputContent : EventContentBase
    {
        public OutputContent(IReadOnlyDictionary<string, object> output, IReadOnlyDictionary<string, string> instanceState)
        {
            Output = output;
            InstanceState = instanceState;
        }

        public IReadOnlyDictionary<string, object> Output { get; }
        public IReadOnlyDictionary<string, string> InstanceState { get; }
    }

    public class ProgressContent : EventContentBase
    {
        public ProgressContent(int progress, string message)
        {
            // Both bounds are inclusive: 0 and 100 pass, while -1 or 101 throw before any property
            // is assigned.
            if (progress > 100 || progress < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(progress), $"{nameof(progress)} should be between 0 and 100, inclusive.");
            }
            
            Progress = progress;
            Message = message;
        }

        public int Progress { get; }
        public string Message { get; }
    }

    public class StatusContent : EventContentBase
    {
        public StatusContent(ActionStatus status, string reason)
        {
            Status = status;
            Reason = reason;
        }

        public ActionStatus Status { get; }
        public string Reason { get; }
    }
}
