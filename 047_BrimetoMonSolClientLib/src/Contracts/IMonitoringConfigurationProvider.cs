/*
 * Internal contract exposing the base URLs of the admin, gateway, project assets, monitoring,
 * position, app and reports services.
 */
namespace Brimeto.MonSol.ClientLib.Contracts
{
    internal interface IMonitoringConfigurationProvider
    {
        string AdminServiceUrl { get; }
        string GatewayServiceUrl { get; }
        string ProjectAssetsServiceUrl { get; }
        string MonitoringServiceUrl { get; }
        string PositionServiceUrl { get; }
        string MonitoringAppUrl { get; }
        string ReportsServiceUrl { get; }
    }
}
