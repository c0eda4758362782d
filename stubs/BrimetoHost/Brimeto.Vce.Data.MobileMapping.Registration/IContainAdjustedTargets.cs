// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.IContainAdjustedTargets of the host application's SDK: a registration result holding its adjusted targets.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public interface IContainAdjustedTargets
    {
        IEnumerable<IAdjustedTarget> AdjustedTargets { get; }
    }
}
