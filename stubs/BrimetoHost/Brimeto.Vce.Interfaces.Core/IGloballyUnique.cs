// Stand-in for Brimeto.Vce.Interfaces.Core.IGloballyUnique of the host application's SDK: what has a Guid of its own (a project).
using System;

namespace Brimeto.Vce.Interfaces.Core
{
    public interface IGloballyUnique
    {
        Guid Guid { get; }
    }
}
