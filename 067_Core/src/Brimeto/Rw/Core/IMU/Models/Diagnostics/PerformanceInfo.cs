/*
 * Takes a snapshot of this process's CPU load, thread count and memory each time an instance is
 * built. Static fields carry the previous sample between instances. The first instance measures
 * from process start, and each later one measures only the span since the previous instance was
 * built.
 */
namespace Brimeto.Rw.Core.IMU.Models.Diagnostics
{
	using System;

	public class PerformanceInfo
	{
		/// <summary>
		/// The process handle and last sample are shared by all instances, so each construction
		/// moves the baseline for the next.
		/// </summary>
		private static System.Diagnostics.Process process;
		private static DateTime lastCheck;
		private static double lastCpu;
		public const float Kb = 0.001f;
		public const float Mb = 1e-06f;

		public PerformanceInfo()
		{
			DateTime dateTime = DateTime.Now;
			double cpuPercentage;
			double intervalInMilliseconds;
			if (process == null)
			{
				process = System.Diagnostics.Process.GetCurrentProcess();
				// On the first call this holds the total CPU milliseconds since start, not a
				// percentage.
				cpuPercentage = process.TotalProcessorTime.TotalMilliseconds;
				intervalInMilliseconds = (dateTime - process.StartTime).TotalMilliseconds;
				lastCheck = dateTime;
				lastCpu = cpuPercentage;
			}
			else
			{
				// Refresh drops cached process data so that the thread count and working set below
				// are current.
				process.Refresh();
				double lastCpu = PerformanceInfo.lastCpu;
				double processorTime = process.TotalProcessorTime.TotalMilliseconds;
				cpuPercentage = processorTime - lastCpu;
				intervalInMilliseconds = (dateTime - lastCheck).TotalMilliseconds;
				lastCheck = dateTime;
				PerformanceInfo.lastCpu = processorTime;
			}

			System.Diagnostics.Process current = PerformanceInfo.process;
			this.Runtime = dateTime - current.StartTime;
			this.TotalProcessorTime = current.TotalProcessorTime;
			this.ProcessorCount = Environment.ProcessorCount;
			this.Threads = current.Threads.Count;
			// This is CPU time over wall time and is not divided by ProcessorCount: 500 ms of CPU
			// over 1000 ms gives 0.5, and four busy cores give about 4.0.
			this.LoadSinceLastRequest = (float)(cpuPercentage / intervalInMilliseconds);
			this.LoadTotal = (float)(PerformanceInfo.process.TotalProcessorTime.TotalMilliseconds / this.Runtime.TotalMilliseconds);
			// Bytes times 1e-6 gives decimal megabytes, so 52,000,000 bytes becomes 52.
			this.WorkingSetMb = current.WorkingSet64 * Mb;
		}

		public TimeSpan Runtime { get; set; }

		public TimeSpan TotalProcessorTime { get; set; }

		public int ProcessorCount { get; set; }

		public int Threads { get; set; }

		public float LoadSinceLastRequest { get; set; }

		public float LoadTotal { get; set; }

		public float WorkingSetMb { get; set; }
	}
}
