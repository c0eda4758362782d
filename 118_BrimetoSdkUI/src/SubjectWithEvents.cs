using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implementation of a subject with events.
    /// </summary>
    public sealed class SubjectWithEvents<T> : ISubject<T>
    {
        private readonly Subject<T> _subject;
        private readonly IObservable<bool> _subscribersObservable;

        /// <summary>
        /// Which returns true if there are any subscribers.
        /// </summary>
        public bool HasObservers
        {
            get { return _subject.HasObservers; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SubjectWithEvents()
        {
            _subject = new Subject<T>();
            _subscribersObservable = Observable.FromEventPattern(handler => SubscriptionChanged += handler, handler => SubscriptionChanged -= handler).Select(pattern => _subject.HasObservers);
        }

        /// <summary>
        /// Passthrough to Subject
        /// </summary>
        /// <param name="value">The value.</param>
        public void OnNext(T value)
        {
            _subject.OnNext(value);
        }

        /// <summary>
        /// Passthrough to Subject
        /// </summary>
        /// <param name="error">The error.</param>
        public void OnError(System.Exception error)
        {
            _subject.OnError(error);
        }

        /// <summary>
        /// Passthrough to Subject
        /// </summary>
        public void OnCompleted()
        {
            _subject.OnCompleted();
        }

        /// <summary>
        /// Subscribes the observer and raises the subscription change event.
        /// </summary>
        /// <param name="observer">The observer.</param>
        public IDisposable Subscribe(IObserver<T> observer)
        {
            Action disposeAction = _subject.Subscribe(observer).Dispose;
            SubscriptionChanged?.Invoke(this, new EventArgs());

            return Disposable.Create(() =>

               {
                   disposeAction();
                   SubscriptionChanged?.Invoke(this, new EventArgs());
               });
        }
        /// <summary>
        /// Passthrough strictly for Observable
        /// </summary>
        public event EventHandler SubscriptionChanged;

        /// <summary>
        /// An observable that pushes changes to the subscriber count.
        /// </summary>
        public IObservable<bool> HasSubscribersObservable
        {
            get { return _subscribersObservable; }
        }

        public void Dispose()
        {
            if (HasObservers)
            {
                throw new Exception("observers have unsubscribed, tear down the host");
            }
            _subject?.Dispose();
        }
    }
}
