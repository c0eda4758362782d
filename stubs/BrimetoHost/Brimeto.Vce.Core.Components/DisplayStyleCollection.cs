// Stand-in for Brimeto.Vce.Core.Components.DisplayStyleCollection of the host application's SDK: a view filter's display
// styles; a style is made from its type's GUID and found by its serial number.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    public class DisplayStyleCollection : ICollection
    {
        private readonly List<ISnapIn> styles = new List<ISnapIn>();
        private uint nextSerial = 1;

        /// <summary>Makes a style of the type with that GUID (a display style type of this assembly).</summary>
        public ISnapIn Add(Guid typeGuid)
        {
            var type = typeof(DisplayStyleCollection).Assembly.GetTypes()
                .FirstOrDefault(t => typeof(EntityBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetCustomAttributes(typeof(GuidAttribute), false).Length > 0 && t.GUID == typeGuid);
            if (type == null)
                throw new ArgumentException("No display style type has the GUID " + typeGuid);
            var style = (ISnapIn)Activator.CreateInstance(type, nextSerial++);
            styles.Add(style);
            return style;
        }

        public ISnapIn this[uint serialNumber] => styles.FirstOrDefault(s => s.SerialNumber == serialNumber);

        public int Count => styles.Count;
        public object SyncRoot => styles;
        public bool IsSynchronized => false;
        public void CopyTo(Array array, int index) => ((ICollection)styles).CopyTo(array, index);
        public IEnumerator GetEnumerator() => styles.GetEnumerator();
    }
}
