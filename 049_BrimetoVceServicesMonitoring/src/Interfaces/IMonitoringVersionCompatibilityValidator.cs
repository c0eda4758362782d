/*
 * Declares a cancellable async check of Cyrarex version compatibility that can optionally show an
 * error message.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.Services.Monitoring.Interfaces
{
    public interface IMonitoringVersionCompatibilityValidator
    {
        Task<bool> ValidateCyrarexVersionCompatibility(bool showErrorMessage, CancellationToken cancellationToken = default);
    }
}
