// Stand-in for Infragistics.Win.UltraWinToolbars.ToolsCollection of the Infragistics WinForms controls: tools by key, in
// order; tools added by key are the toolbars manager's tools of that key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        private readonly Func<UltraToolbarsManager> manager;

        public ToolsCollection(Func<UltraToolbarsManager> manager) { this.manager = manager; }

        public int Count => tools.Count;

        public ToolBase this[string key] => tools.FirstOrDefault(t => t.Key == key) ?? throw new KeyNotFoundException(key);

        public bool Exists(string key) => tools.Any(t => t.Key == key);

        public void Add(ToolBase tool) => tools.Add(tool);

        /// <summary>Adds the manager's tool of that key; the tool added.</summary>
        public ToolBase AddTool(string key)
        {
            var tool = manager?.Invoke()?.Tools[key] ?? throw new KeyNotFoundException(key);
            tools.Add(tool);
            return tool;
        }

        public void Remove(ToolBase tool) => tools.Remove(tool);

        public IEnumerator<ToolBase> GetEnumerator() => tools.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void AddRange(ToolBase[] tools)
        {
            foreach (var tool in tools)
                Add(tool);
        }
    }
}
