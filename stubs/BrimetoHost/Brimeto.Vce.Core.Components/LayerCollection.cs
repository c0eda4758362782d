// Stand-in for Brimeto.Vce.Core.Components.LayerCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>The project's layers.</summary>
    public class LayerCollection : EntityContainerBase
    {
        public LayerCollection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The layer of that name, or null.</summary>
        public Brimeto.Vce.Interfaces.Components.ILayer GetLayer(string name) => System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Layer>(this), l => l.Name == name);
    
        /// <summary>The container's members of that type (its layers, for Layer).</summary>
        public System.Collections.Generic.IEnumerable<T> List<T>() => System.Linq.Enumerable.OfType<T>(this);
}
}
