namespace Brimeto.ExternalService.Messaging
{
    using Core.Messaging;

    /// <summary>
    /// Defines the <see cref="ActivityMessage" />.
    /// </summary>
    public class ActivityMessage : IMessage
    {
        /// <summary>
        /// Gets the Id
        /// </summary>
        public string Id
        => _id;

        /// <summary>
        /// Gets or sets the CorrelationId
        /// </summary>
        public string CorrelationId
        {
            get => _correlationId;
            set => _correlationId = value;
        }

        /// <summary>
        /// Gets or sets the Label
        /// </summary>
        public string Label
        {
            get => _label;
            set => _label = value;
        }

        /// <summary>
        /// Gets or sets the Body
        /// </summary>
        public object Body
        {
            get => _body;
            set => _body = value;
        }

        /// <summary>
        /// Gets or sets the Priority
        /// </summary>
        public Priority Priority
        {
            get => _priority;
            set => _priority = value;
        }

        private readonly string _id;
        private string _correlationId;
        private string _label;
        private object _body;
        private Priority _priority;
    }
}
