/*
 * Contract that accepts Action delegates for main-thread execution in three variants, plus an exit
 * signal.
 */
using System;

namespace Brimeto.MGISSDK.Utilities
{
    public interface IMainThreadInvoker
    {
        void BeginInvokeOnMainThread(Action action);
        void BeginInvokeNextOnMainThread(Action action);
        void InvokeOnMainThread(Action action);
        void AppIsExiting();
    }
}
