/*
 * Exposes a read-only station computation provider from the implementing type.
 */
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    public interface IHaveAStationProvider
    {
        IStationComputation StationProvider { get; }
    }
}
