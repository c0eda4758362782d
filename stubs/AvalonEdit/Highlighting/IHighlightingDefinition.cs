// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Highlighting.IHighlightingDefinition.
namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition
    {
        /// <summary>
        /// Only Name is declared here; AvalonEdit's interface also has rule sets and named colors.
        /// </summary>
        string Name { get; }
    }
}
