// Stand-in for Brimeto.Vce.Core.SubselectionSourcedSnapIn of the host application's SDK: the source entities of an
// entity that are selected on their own.
using System.Collections.Generic;

namespace Brimeto.Vce.Core
{
    public class SubselectionSourcedSnapIn : ISelectionRelatedData
    {
        public SubselectionSourcedSnapIn(IReadOnlyList<uint> sources)
        {
            Sources = sources;
        }

        public IReadOnlyList<uint> Sources { get; }
    }
}
