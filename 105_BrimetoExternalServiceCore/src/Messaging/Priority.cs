namespace Brimeto.ExternalService.Core.Messaging
{
    /// <summary>
    /// The priority a message carries (<see cref="IMessage.Priority"/>).
    /// </summary>
    public enum Priority
    {
    }
}
