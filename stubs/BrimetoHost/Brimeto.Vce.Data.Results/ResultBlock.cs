// Stand-in for Brimeto.Vce.Data.Results.ResultBlock of the host application's SDK: the container of a project's computed results.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.Results
{
    public class ResultBlock : EntityContainerBase
    {
        public ResultBlock(uint serialNumber) : base(serialNumber) { }
    }
}
