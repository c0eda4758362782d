/*
 * Records layer settings by name: globally locked layers, globally frozen layers, and layers
 * frozen in a particular viewport of a particular layout. Each Add call appends without checking
 * for duplicates, and queries use case-sensitive list membership. Per-viewport entries live in a
 * dictionary keyed by a string combining the viewport number and the layout name.
 */
using System.Collections.Generic;

namespace ExportLayout
{
    public class LayerState
    {
        List<string> _lockedLayers;
        List<string> _frozenLayers;
        Dictionary<string, List<string>> _viewportFrozenLayers;

        public LayerState()
        {
            _lockedLayers = new List<string>();
            _frozenLayers = new List<string>();
            _viewportFrozenLayers = new Dictionary<string, List<string>>();
        }

        public void AddLockedLayer(string layerName)
        {
            _lockedLayers.Add(layerName);
        }

        public bool IsLocked(string layerName)
        {
            return _lockedLayers.Contains(layerName);
        }

        /// <summary>
        /// Exposes the stored list itself rather than a copy.
        /// </summary>
        public IEnumerable<string> LockedLayers { get => _lockedLayers; }

        public void AddFrozenLayer(string layerName)
        {
            _frozenLayers.Add(layerName);
        }

        public bool IsFrozen(string layerName)
        {
            return _frozenLayers.Contains(layerName);
        }

        public IEnumerable<string> FrozenLayers { get => _frozenLayers; }

        public void AddViewportFrozenLayer(string layoutName, int viewportNo, string layerName)
        {
            var key = MakeLayoutViewportKey(layoutName, viewportNo);
            // The list for a layout and viewport is created on first use.
            if (!_viewportFrozenLayers.ContainsKey(key))
            {
                _viewportFrozenLayers.Add(key, new List<string>());
            }
            _viewportFrozenLayers[key].Add(layerName);
        }

        public bool IsViewportFrozen(string layoutName, int viewportNo, string layerName)
        {
            var key = MakeLayoutViewportKey(layoutName, viewportNo);
            return _viewportFrozenLayers.ContainsKey(key) && _viewportFrozenLayers[key].Contains(layerName);
        }

        public IEnumerable<string> ViewportFrozenLayers(string layoutName, int viewportNo)
        {
            var key = MakeLayoutViewportKey(layoutName, viewportNo);
            if (_viewportFrozenLayers.ContainsKey(key))
            {
                return _viewportFrozenLayers[key];
            }
            // An unknown layout and viewport gives a new empty list; a known one returns the
            // stored list.
            return new List<string>();
        }

        private string MakeLayoutViewportKey(string layoutName, int viewportNo)
        {
            // E.g. layout "A1" and viewport 2 give "2@A1"; an integer never contains '@', so the
            // first '@' always separates the two parts.
            return $"{viewportNo}@{layoutName}";
        }
    }
}
