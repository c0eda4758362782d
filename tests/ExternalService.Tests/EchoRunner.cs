using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.ExternalService.Core.Activity;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace ExternalService.Tests
{
    /// <summary>
    /// A runner for one declared activity (the code has none): reports half way and returns its input as output,
    /// or throws <see cref="Failure"/>.
    /// </summary>
    internal class EchoRunner : IActivityRunner
    {
        public EchoRunner(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; }

        public Exception Failure { get; set; }

        public Task Setup(ILogger logger, IConfiguration configuration, CancellationToken token = default)
        {
            return Task.CompletedTask;
        }

        public async Task<Tuple<IReadOnlyDictionary<string, object>, IReadOnlyDictionary<string, string>>> ExecuteAsync(
            IReadOnlyDictionary<string, object> input, IReadOnlyDictionary<string, string> instanceState,
            IProgress<ProgressReport> progress = null, CancellationToken cancellationToken = default)
        {
            // Yielding first means even the failure is delivered through the returned task, never
            // thrown synchronously to the caller.
            await Task.Yield();
            if (Failure != null)
            {
                throw Failure;
            }

            // The worker test reads these values back as the execution's progress and message.
            progress?.Report(new ProgressReport(50, "half way"));
            // The input dictionary itself is the output. No instance state is returned.
            return Tuple.Create(input, (IReadOnlyDictionary<string, string>)null);
        }

        public Task CleanUp(IReadOnlyDictionary<string, object> input, CancellationToken token = default)
        {
            return Task.CompletedTask;
        }
    }
}
