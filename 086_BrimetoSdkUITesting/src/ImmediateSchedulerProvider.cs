using System.Reactive.Concurrency;
using System.Threading.Tasks;

namespace Brimeto.Sdk.UI.Testing
{
    // This class will take the scheduler carrier parts of your code,
    // and cause those parts to run immediately
    public class ImmediateSchedulerProvider : ISchedulerProvider
    {
        // With this one, in the tests, we won't change thread
        public IScheduler CurrentThread { get { return Scheduler.Immediate; } }
        /// <summary>
        /// Every Rx scheduler is Immediate, so scheduled work runs synchronously inside the call
        /// that schedules it and tests need no waiting.
        /// </summary>
        public IScheduler UiScheduler { get { return Scheduler.Immediate; } }
        public IScheduler Immediate { get { return Scheduler.Immediate; } }
        public IScheduler Default { get { return Scheduler.Immediate; } }
        /// <summary>
        /// Task work still goes to the thread pool scheduler and can run on another thread.
        /// </summary>
        public TaskScheduler Task { get { return TaskScheduler.Default; } }
    }
}
