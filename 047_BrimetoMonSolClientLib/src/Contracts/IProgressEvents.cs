/*
 * Contract for reporting progress as an integer value plus a text message.
 */
using System;

namespace Brimeto.MonSol.ClientLib.Contracts
{
    public interface IProgressEvents
    {
        event Action<int, string> ProgressChanged;

        void InvokeProgressChanged(int value, string text);

    }

}
