// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SyncObjs unit): a mutex owned by one thread at a time.
using System;
using System.Threading;

namespace Borland.Vcl
{
    public class TMutex : IDisposable
    {
        private readonly Mutex mutex;

        public TMutex(bool initialOwner) { mutex = new Mutex(initialOwner); }

        public TWaitResult WaitFor(uint timeout)
        {
            try
            {
                return mutex.WaitOne(timeout == uint.MaxValue ? Timeout.Infinite : (int)Math.Min(timeout, int.MaxValue)) ? TWaitResult.wrSignaled : TWaitResult.wrTimeout;
            }
            catch (AbandonedMutexException)
            {
                return TWaitResult.wrAbandoned;
            }
        }

        public void Acquire() { WaitFor(uint.MaxValue); }

        public void Release() { mutex.ReleaseMutex(); }

        public void Dispose() { mutex.Dispose(); }

        public void Free() { Dispose(); }
    }
}
