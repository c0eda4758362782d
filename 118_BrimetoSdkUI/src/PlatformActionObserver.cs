using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implementation of IPlatformActionObserver.
    /// </summary>
    public class PlatformActionObserver : IPlatformActionObserver
    {
        private readonly IObserver<(Action, string)> _observer;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlatformActionObserver"/> class.
        /// </summary>
        /// <param name="observer">The observer.</param>
        public PlatformActionObserver(IObserver<(Action, string)> observer)
        {
            _observer = observer;
        }

        /// <summary>
        /// Provides the observer with new data.
        /// </summary>
        /// <param name="value">The data.</param>
        public void OnNext(Action value)
        {
            _observer.OnNext((value, string.Empty));
        }

        /// <summary>
        /// Provides the observer with an error.
        /// </summary>
        /// <param name="error">The error.</param>
        public void OnError(Exception error)
        {
            _observer.OnError(error);
        }

        /// <summary>
        /// Provides the observer with completion notification.
        /// </summary>
        public void OnCompleted()
        {
            _observer.OnCompleted();
        }

        /// <summary>
        /// Provides the observer with new data and associated information.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="additionalInformation">The additional information.</param>
        public void OnNext(Action action, string additionalInformation)
        {
            _observer.OnNext((action, additionalInformation));
        }

        /// <summary>
        /// An entity was deleted while observing.
        /// </summary>
        public event EventHandler<Brimeto.Vce.Core.EntityEventArgs> OnEntityDeleted;

        /// <summary>
        /// Starts handing the model's entity deletions on to <see cref="OnEntityDeleted"/>.
        /// </summary>
        public void BeginObserving()
        {
            Brimeto.Vce.Core.ModelEvents.EntityDeleted -= ModelEntityDeleted;
            Brimeto.Vce.Core.ModelEvents.EntityDeleted += ModelEntityDeleted;
        }

        /// <summary>
        /// Stops handing the model's entity deletions on.
        /// </summary>
        public void EndObserving()
        {
            Brimeto.Vce.Core.ModelEvents.EntityDeleted -= ModelEntityDeleted;
        }

        private void ModelEntityDeleted(object sender, Brimeto.Vce.Core.EntityEventArgs e)
        {
            OnEntityDeleted?.Invoke(sender, e);
        }
    }
}
