// Stands in for the Azure Storage data-movement library (not served here): a running transfer that can be awaited.
using System.Threading;
using System.Threading.Tasks;

namespace Azure.Storage.DataMovement
{
    public class DataTransfer
    {
        private readonly Task _completion;

        internal DataTransfer(Task completion)
        {
            _completion = completion;
        }

        public bool HasCompleted => _completion.IsCompleted;

        public async Task AwaitCompletion(CancellationToken cancellationToken = default)
        {
            var cancelled = Task.Delay(Timeout.Infinite, cancellationToken);
            if (await Task.WhenAny(_completion, cancelled).ConfigureAwait(false) == cancelled)
            {
                cancellationToken.ThrowIfCancellationRequested();
            }
            await _completion.ConfigureAwait(false);
        }
    }
}
