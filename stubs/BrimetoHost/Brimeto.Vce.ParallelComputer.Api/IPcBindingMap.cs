// Stand-in for Brimeto.Vce.ParallelComputer.Api.IPcBindingMap of the host application's SDK (its parallel computing interface): the slots of one kind of element and what is bound to each.
using System.Collections.Generic;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IPcBindingMap
    {
        bool IsBound(IPcElement element);
        void Bind(IPcElement element, int slot);
        void Unbind(IPcElement element);
    }
}
