// Stand-in for a highlighting definition read from an .xshd file: its name and keyword lists.
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    internal sealed class XshdHighlightingDefinition : IHighlightingDefinition
    {
        public XshdHighlightingDefinition(string name) { Name = name; }

        public string Name { get; }

        public List<string> Keywords { get; } = new List<string>();
    }
}
