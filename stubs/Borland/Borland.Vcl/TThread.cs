// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Pascal TThread over a .NET thread, with Synchronize/Queue run by the main thread's CheckSynchronize.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Borland.Vcl
{
    public abstract class TThread : IDisposable
    {
        private static readonly Queue<KeyValuePair<TThreadMethod, ManualResetEvent>> pending = new Queue<KeyValuePair<TThreadMethod, ManualResetEvent>>();
        private static int mainThreadId = Thread.CurrentThread.ManagedThreadId;

        private readonly Thread thread;
        private bool started;

        protected TThread(bool createSuspended)
        {
            thread = new Thread(Run) { IsBackground = true };
            if (!createSuspended) Start();
        }

        public bool Terminated { get; private set; }

        public bool FreeOnTerminate { get; set; }

        public bool Finished { get; private set; }

        public int ReturnValue { get; set; }

        public Exception FatalException { get; private set; }

        public uint ThreadID { get { return (uint)thread.ManagedThreadId; } }

        public event EventHandler OnTerminate;

        protected abstract void Execute();

        private void Run()
        {
            try { Execute(); }
            catch (Exception e) { FatalException = e; }
            Finished = true;
            if (OnTerminate != null) Synchronize(() => OnTerminate(this, EventArgs.Empty));
        }

        public void Start()
        {
            if (started) return;
            started = true;
            thread.Start();
        }

        public void Resume() { Start(); }

        public void Terminate() { Terminated = true; }

        public int WaitFor()
        {
            if (started) thread.Join();
            return ReturnValue;
        }

        /// <summary>Runs Method on the main thread and waits for it; called on the main thread it runs at once.</summary>
        public static void Synchronize(TThreadMethod method)
        {
            if (Thread.CurrentThread.ManagedThreadId == mainThreadId)
            {
                method();
                return;
            }
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                lock (pending) pending.Enqueue(new KeyValuePair<TThreadMethod, ManualResetEvent>(method, done));
                done.WaitOne();
            }
        }

        /// <summary>Queues Method to run on the main thread without waiting; called on the main thread it runs at once.</summary>
        public static void Queue(Borland.Delphi.ClassReference self, TThread thread, TThreadMethod method)
        {
            if (Thread.CurrentThread.ManagedThreadId == mainThreadId)
            {
                method();
                return;
            }
            lock (pending) pending.Enqueue(new KeyValuePair<TThreadMethod, ManualResetEvent>(method, null));
        }

        /// <summary>Runs the queued and synchronized methods; the main thread calls this from its message loop. Returns true when any ran.</summary>
        public static bool CheckSynchronize()
        {
            bool any = false;
            while (true)
            {
                KeyValuePair<TThreadMethod, ManualResetEvent> item;
                lock (pending)
                {
                    if (pending.Count == 0) return any;
                    item = pending.Dequeue();
                }
                any = true;
                try { item.Key(); }
                finally { if (item.Value != null) item.Value.Set(); }
            }
        }

        public virtual void Dispose()
        {
            Terminate();
            WaitFor();
        }

        public void Free() { Dispose(); }

        /// <summary>The class reference of TThread.</summary>
        public class __n91075248e8f09c5a3bfe1d5a : Borland.Delphi.ClassReference
        {
            public static __n91075248e8f09c5a3bfe1d5a __nb235c1e93c71e7796b98d39c = new __n91075248e8f09c5a3bfe1d5a();

            public __n91075248e8f09c5a3bfe1d5a() { FInstanceTypeHandle = typeof(TThread).TypeHandle; }
        }
    }
}
