// Stand-in for Brimeto.Vce.UI.Extensions.CommonPropertyGridCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.Extensions
{
    public class CommonPropertyGridCollection
    {
        /// <summary>The descriptors of the properties the grid shows.</summary>
        public System.Collections.Generic.List<Brimeto.Properties.PropertyDescriptorBase> Descriptors { get; } = new System.Collections.Generic.List<Brimeto.Properties.PropertyDescriptorBase>();

        /// <summary>The descriptors of the property with that key, one for each group of entities showing it.</summary>
        public System.Collections.Generic.IEnumerable<Brimeto.Properties.PropertyDescriptorBase> GetAllPropertyDescriptors(System.Guid propertyKey)
            => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(Descriptors, d => d.PropertyKey == propertyKey));
    }
}
