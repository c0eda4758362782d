/*
 * Supplies Rx and task schedulers: the UI scheduler comes from the delegate passed in, and the
 * others are the library defaults.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.Concurrency;

namespace Brimeto.Sdk.UI
{
    public class SchedulerProvider : ISchedulerProvider
    {
        public SchedulerProvider(Func<IScheduler> uiSchedulerFunc)
        {
            UiSchedulerFunc = uiSchedulerFunc;
        }

        private Func<IScheduler> UiSchedulerFunc { get; }

        public IScheduler CurrentThread => Scheduler.CurrentThread;

        /// <summary>
        /// The delegate is called on each read, so the returned scheduler can change over time.
        /// </summary>
        public IScheduler UiScheduler => UiSchedulerFunc();

        public IScheduler Immediate => Scheduler.Immediate;

        public IScheduler Default => Scheduler.Default;

        public TaskScheduler Task => TaskScheduler.Default;
    }
}
