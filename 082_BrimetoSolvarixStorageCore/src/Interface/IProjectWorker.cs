/*
 * Contract for a worker that holds a project's data and template containers. It reads everything
 * into them asynchronously with cancellation support, reports the outcome as a LoadingError, and
 * writes everything back synchronously.
 */
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Interface {
    public interface IProjectWorker {
        ProjectDataContainer ProjectDataContainer { get; set; }

        TemplateDataContainer TemplateDataContainer { get; set; }

        bool RequiresRead { get; }

        bool RequiresWrite { get; }

        bool RequiresRecorder { get; }

        Task<LoadingError> ReadAll(CancellationToken token);

        bool WriteAll();
    }
}
