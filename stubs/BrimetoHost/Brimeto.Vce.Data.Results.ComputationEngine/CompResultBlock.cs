// Stand-in for Brimeto.Vce.Data.Results.ComputationEngine.CompResultBlock of the host application's SDK: the results of the last network computation.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.Results.ComputationEngine
{
    public class CompResultBlock : EntityContainerBase
    {
        public CompResultBlock(uint serialNumber) : base(serialNumber) { }
    }
}
