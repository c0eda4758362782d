using System;

namespace Brimeto.ExternalService.Core.Messaging
{
    /// <summary>
    /// Message contract. Id is read-only, while CorrelationId, Label, Body and Priority can be set;
    /// Body is an untyped object.
    /// </summary>
    public interface IMessage
    {
        //
        // Summary:
        //     Gets the Brimeto.ExternalService.Core.Messaging.IMessage.Id.
        string Id { get; }
        //
        // Summary:
        //     Gets or sets the System.String.CorrelationId.
        string CorrelationId { get; set; }
        //
        // Summary:
        //     Gets or sets the System.String.Label.
        string Label { get; set; }
        //
        // Summary:
        //     Gets or sets the System.Object.Body.
        object Body { get; set; }
        //
        // Summary:
        //     Gets or sets the Priority.
        Priority Priority { get; set; }
    }
}
