// Stand-in for the host application's SDK: a view filter's layer settings, found by the layer's serial number.
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public class LayerOverrideCollection : IEnumerable<ILayerBasedRendering>
    {
        private readonly Dictionary<uint, ILayerBasedRendering> items = new Dictionary<uint, ILayerBasedRendering>();

        /// <summary>The layer's setting; null when the filter has none for it.</summary>
        public ILayerBasedRendering this[uint layerSerial] => items.TryGetValue(layerSerial, out var r) ? r : null;

        /// <summary>Gives the layer a setting of its own (shown).</summary>
        public void Add(uint layerSerial)
        {
            if (!items.ContainsKey(layerSerial)) items[layerSerial] = new LayerBasedRendering(layerSerial);
        }

        public bool Contains(uint layerSerial) => items.ContainsKey(layerSerial);
        public IEnumerator<ILayerBasedRendering> GetEnumerator() => items.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
