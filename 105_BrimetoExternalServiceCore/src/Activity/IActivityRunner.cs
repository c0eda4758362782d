using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.ExternalService.Core.Activity
{
    /// <summary>
    /// Lifecycle contract: Setup runs before ExecuteAsync, and CleanUp receives the same input
    /// dictionary once the activity has completed. ExecuteAsync returns a pair: Item1 holds the
    /// output values keyed by name, Item2 holds string instance state keyed by name, matching the
    /// shape of the instanceState argument. Progress may be null, so implementations must check it
    /// before reporting.
    /// </summary>
    public interface IActivityRunner : IActivity
    {
        /// <summary>
        /// Called before Execute() to gather setup information
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="configuration"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        Task Setup(ILogger logger, IConfiguration configuration, CancellationToken token = default);

        /// <summary>
        /// Execution entry point for activity
        /// </summary>
        /// <param name="input"></param>
        /// <param name="instanceState"></param>
        /// <param name="progress"> Used to report progress from server.</param>
        /// <param name="cancellationToken"></param>
        /// <returns>Execution result</returns>
        Task<Tuple<IReadOnlyDictionary<string, object>, IReadOnlyDictionary<string, string>>> ExecuteAsync(IReadOnlyDictionary<string, object> input, IReadOnlyDictionary<string, string> instanceState, IProgress<ProgressReport> progress = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Called when the activity has completed. Implementation is optional. Override this if you require any clean up opertions.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        Task CleanUp(IReadOnlyDictionary<string, object> input, CancellationToken token = default);
    }
}
