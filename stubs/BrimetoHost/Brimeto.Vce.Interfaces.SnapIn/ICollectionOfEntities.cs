// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>The members held by a container.</summary>
    public interface ICollectionOfEntities : IEnumerable<ISnapIn>
    {
        int Count { get; }
        void Add(ISnapIn snapIn);
        bool Remove(ISnapIn snapIn);
        bool Contains(uint serialNumber);
        void CopyTo(ISnapIn[] array, int arrayIndex);
        bool Empty { get; }
    }
}
