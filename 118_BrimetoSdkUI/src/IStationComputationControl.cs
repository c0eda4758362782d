using Brimeto.Sdk.UI;

namespace Brimeto.Vce.Core.Configuration
{
    /// <summary>
    /// A command-line control of the host's configuration.
    /// </summary>
    public interface IStationComputationControl : ICustomControl
    {
    }
}
