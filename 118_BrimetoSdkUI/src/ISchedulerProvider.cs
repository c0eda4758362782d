using System.Reactive.Concurrency;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Gives access to Rx schedulers so that code can swap them, for example in tests.
	/// </summary>
	public interface ISchedulerProvider
	{
		IScheduler CurrentThread { get; }

		/// <summary>
		/// the specification for a TPL scheduler that could be used
		/// to schedule UI activity, but this depends on the integration of Rx and the SynchronizationContext for WPF and is
		/// not necessarily available
		/// </summary>
		IScheduler UiScheduler { get; }

		IScheduler Immediate { get; }

		/// <summary>
		/// the specification for a TPL scheduler usable for background tasks
		/// but this depends on the bridge created by Rx to the ThreadPool and is not
		/// necessarily available
		/// </summary>
		IScheduler Default { get; }

		/// <summary>
		/// The TPL scheduler for work that uses Task.
		/// </summary>
		System.Threading.Tasks.TaskScheduler Task { get; }
	}
}
