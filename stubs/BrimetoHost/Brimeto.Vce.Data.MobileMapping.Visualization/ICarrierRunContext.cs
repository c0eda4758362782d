// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.ICarrierRunContext of the host application's SDK: what carries the
// run a view shows.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public interface ICarrierRunContext
    {
        TransactedValue<RunContext> ContainerRunContext { get; }
    }
}
