// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Highlighting.HighlightingManager: registered definitions by name.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> _byName = new Dictionary<string, IHighlightingDefinition>();

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public IHighlightingDefinition GetDefinition(string name) => _byName.TryGetValue(name ?? "", out var d) ? d : null;

        /// <summary>
        /// Extensions are ignored, whereas AvalonEdit also indexes definitions by them.
        /// </summary>
        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition definition) => _byName[name] = definition;
    }
}
