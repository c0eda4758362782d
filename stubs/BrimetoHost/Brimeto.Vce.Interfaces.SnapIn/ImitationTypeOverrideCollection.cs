// Stand-in for the host application's SDK: a view filter's member type settings, found by the type's serial number.
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public class ImitationTypeOverrideCollection : IEnumerable<ITypeBasedRendering>
    {
        private readonly Dictionary<uint, ITypeBasedRendering> items = new Dictionary<uint, ITypeBasedRendering>();

        /// <summary>The type's setting; null when the filter has none for it.</summary>
        public ITypeBasedRendering this[uint imitationTypeSerial] => items.TryGetValue(imitationTypeSerial, out var r) ? r : null;

        /// <summary>Gives the type a setting of its own (shown).</summary>
        public ITypeBasedRendering Add(uint imitationTypeSerial)
        {
            if (!items.ContainsKey(imitationTypeSerial)) items[imitationTypeSerial] = new TypeBasedRendering(imitationTypeSerial);
            return items[imitationTypeSerial];
        }

        public bool Contains(uint imitationTypeSerial) => items.ContainsKey(imitationTypeSerial);
        public IEnumerator<ITypeBasedRendering> GetEnumerator() => items.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
