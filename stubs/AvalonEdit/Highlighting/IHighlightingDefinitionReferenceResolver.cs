// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Highlighting.IHighlightingDefinitionReferenceResolver.
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinitionReferenceResolver
    {
        IHighlightingDefinition GetDefinition(string name);
    }
}
