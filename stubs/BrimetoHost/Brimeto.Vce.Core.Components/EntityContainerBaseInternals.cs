// Stand-in for Brimeto.Vce.Core.Components.EntityContainerBaseInternals of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    public static class EntityContainerBaseInternals
    {
        /// <summary>A copy of a container's member list that callers can filter.</summary>
        public class MemberCollection : ICollectionOfEntities
        {
            private readonly List<ISnapIn> items;
            public MemberCollection(IEnumerable<ISnapIn> members) { items = members.ToList(); }
            public MemberCollection(ICollectionOfEntities members) : this((IEnumerable<ISnapIn>)members) { }
            public int Count => items.Count;
            public void Add(ISnapIn snapIn) => items.Add(snapIn);
            public bool Remove(ISnapIn snapIn) => items.Remove(snapIn);
            public bool Contains(uint serialNumber) => items.Any(i => i.SerialNumber == serialNumber);
            public void CopyTo(ISnapIn[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
            public bool Empty => items.Count == 0;
            public IEnumerator<ISnapIn> GetEnumerator() => items.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
