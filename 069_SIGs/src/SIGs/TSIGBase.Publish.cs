using System;

namespace SIGs
{
    public abstract partial class TSIGBase
    {
        /// <summary>
        /// Adds a subscriber once; it must support the SIG's subscriber interface.
        /// </summary>
        public void AddSubscriber(object Subscriber)
        {
            if (!SupportsSubscriptionBy(Subscriber))
            {
                global::System.Diagnostics.Debug.Assert(false, "Subscriber does not support the SIG's interface");
                return;
            }
            if (subscribers.IndexOf(Subscriber) == -1)
            {
                subscribers.Add(Subscriber);
            }
        }

        /// <summary>
        /// Hands the SIG to every subscriber through PublishToSubscriber, with Sender recorded as
        /// the object that raised it. A suspended SIG publishes only when it allows publishing
        /// while suspended; a SIG already publishing is entered again only when it allows
        /// reentrancy.
        /// </summary>
        public void Publish(object Sender)
        {
            if (isSuspended && !GetAllowPublishWhileSuspended())
            {
                return;
            }
            if (publishing && !GetAllowReentrancy())
            {
                global::System.Diagnostics.Debug.Assert(false, "SIG published again while publishing");
                return;
            }
            bool wasPublishing = publishing;
            senderObject = Sender;
            publishing = true;
            try
            {
                for (int index = 0; index < subscribers.Count; index++)
                {
                    PublishToSubscriber(subscribers[index]);
                }
            }
            finally
            {
                publishing = wasPublishing;
            }
        }
    }
}
