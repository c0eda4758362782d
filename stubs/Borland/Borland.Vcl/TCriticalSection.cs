// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SyncObjs unit): a re-entrant lock.
using System.Threading;

namespace Borland.Vcl
{
    public class TCriticalSection
    {
        private readonly object gate = new object();

        public void Acquire() { Monitor.Enter(gate); }
        public void Release() { Monitor.Exit(gate); }
        public void Enter() { Acquire(); }
        public void Leave() { Release(); }
        public bool TryEnter() { return Monitor.TryEnter(gate); }

        public void Free() { }
    }
}
