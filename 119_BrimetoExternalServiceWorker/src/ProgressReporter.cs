/*
 * Implements IProgress<T> so that each reported value reaches an optional handler given at
 * construction and any ProgressChanged subscribers. The SynchronizationContext captured at
 * construction picks the thread. If there is one, Report posts the callback to it asynchronously.
 * Otherwise the handlers run inline on the thread that reports.
 */
namespace Brimeto.ExternalService.Worker
{
    using System;
    using System.Threading;

    public class ProgressReporter<T> : IProgress<T>
    {
        private readonly SynchronizationContext context;

        private readonly Action<T> handler;

        private readonly SendOrPostCallback invokeHandlers;

        private EventHandler<T> progressChanged;

        public event EventHandler<T> ProgressChanged
        {
            add
            {
                EventHandler<T> newDelegate;
                EventHandler<T> subscribedDelegate;
                // A lock-free retry loop. CompareExchange returns the delegate it found, so a
                // mismatch means another thread changed the subscription in between, and the
                // combine is redone on the newer value.
                EventHandler<T> originalDelegate = this.progressChanged;
                do
                {
                    subscribedDelegate = originalDelegate;
                    newDelegate = (EventHandler<T>)Delegate.Combine(subscribedDelegate, value);
                    originalDelegate = Interlocked.CompareExchange(
                        ref this.progressChanged,
                        newDelegate,
                        subscribedDelegate);
                }
                while (originalDelegate != subscribedDelegate);
            }

            remove
            {
                EventHandler<T> newDelegate;
                EventHandler<T> subscribedDelegate;
                EventHandler<T> originalDelegate = this.progressChanged;
                do
                {
                    subscribedDelegate = originalDelegate;
                    newDelegate = (EventHandler<T>)Delegate.Remove(subscribedDelegate, value);
                    originalDelegate = Interlocked.CompareExchange(
                        ref this.progressChanged,
                        newDelegate,
                        subscribedDelegate);
                }
                while (originalDelegate != subscribedDelegate);
            }
        }

        public ProgressReporter()
        {
            // Captured once, so reports go back to the constructing thread's context rather than
            // the thread calling Report.
            this.context = SynchronizationContext.Current;
            this.invokeHandlers = this.Callback;
        }

        public ProgressReporter(Action<T> handler)
            : this()
            => this.handler = handler ?? throw new ArgumentNullException(nameof(handler));

        protected virtual void OnReport(T value)
        {
            // With no handler and no subscribers, nothing is posted or run.
            if (this.handler != null || this.progressChanged != null)
            {
                if (this.context != null)
                {
                    this.context.Post(this.invokeHandlers, value);
                }
                else
                {
                    this.invokeHandlers(value);
                }
            }
        }

        /// <summary>
        /// This is an explicit implementation, so a caller must hold the instance as
        /// IProgress&lt;T&gt; to report; subclasses override OnReport instead.
        /// </summary>
        void IProgress<T>.Report(T value) => this.OnReport(value);

        private void Callback(object arg)
        {
            // The cast cannot fail, because OnReport only ever passes a T here.
            var value = (T)arg;
            this.handler?.Invoke(value);
            this.progressChanged?.Invoke(this, value);
        }
    }
}
