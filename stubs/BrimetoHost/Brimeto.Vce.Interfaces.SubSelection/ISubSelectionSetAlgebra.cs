// Stand-in for Brimeto.Vce.Interfaces.SubSelection.ISubSelectionSetAlgebra of the host application's SDK: a selection
// that keeps, with each selected entity, the parts of it that are selected.
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Interfaces.SubSelection
{
    public interface ISubSelectionSetAlgebra
    {
        void Set(ICollection serialNumbers, IDictionary<uint, ISelectionRelatedData> relatedData, bool notify);
        void Union(ICollection serialNumbers, IDictionary<uint, ISelectionRelatedData> relatedData, bool notify);
        void Not(ICollection serialNumbers, IDictionary<uint, ISelectionRelatedData> relatedData, bool notify);
        void Difference(ICollection serialNumbers, IDictionary<uint, ISelectionRelatedData> relatedData, bool notify);
    }
}
