/*
 * Declares an asynchronous, cancellable contract that turns displacement report parameters into
 * the report's raw bytes.
 */
using Brimeto.Vce.Services.Monitoring;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.Monitoring.ViewModel.Interfaces
{
    public interface IShowMonitoringReportUiCmdController
    {
        Task<byte[]> GenerateReport(MonitoringDisplacementReportParametersDto parameters, CancellationToken token);

    }
}
