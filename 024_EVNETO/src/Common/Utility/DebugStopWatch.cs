/*
 * Wraps a Stopwatch whose Start, Stop, Reset and Restart calls are kept only in callers compiled
 * with DEBUG defined. Otherwise the properties read a stopwatch that was never started, so they
 * report zero elapsed time and not running.
 */
using System.Diagnostics;

namespace EVNETO.Common.Utility
{
    public class DebugStopwatch
    {
        private Stopwatch sw = new Stopwatch();

        [Conditional("DEBUG")]
        public void Start()
        {
            sw.Start();
        }

        [Conditional("DEBUG")]
        public void Stop()
        {
            sw.Stop();
        }

        [Conditional("DEBUG")]
        public void Reset()
        {
            sw.Reset();
        }
        [Conditional("DEBUG")]
        public void Restart()
        {
            sw.Restart();
        }

        public TimeSpan Elapsed { get => sw.Elapsed; }
        public long ElapsedMilliseconds { get => sw.ElapsedMilliseconds; }
        public bool IsRunning { get => sw.IsRunning; }
    }
}
