using System;
using System.Threading;
using Brimeto.MonSol.ClientLib.Contracts;

namespace Brimeto.Vce.Services.Monitoring.ProgressEventsImplementations
{
    /// <summary>
    /// Progress events for a call whose caller gave only a cancellation token: each progress
    /// report first checks the token, so a cancelled call stops at its next report.
    /// </summary>
    public class ProgressEventsImpl : IProgressEvents
    {
        private readonly CancellationToken cancellationToken;

        public ProgressEventsImpl(CancellationToken cancellationToken)
        {
            this.cancellationToken = cancellationToken;
        }

        public event Action<int, string> ProgressChanged;

        public void InvokeProgressChanged(int value, string text)
        {
            cancellationToken.ThrowIfCancellationRequested();
            ProgressChanged?.Invoke(value, text);
        }
    }
}
