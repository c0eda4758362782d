// Stand-in for Infragistics.Win.EmbeddableEditorBase of the Infragistics WinForms controls: an editor a grid column edits its cells with.

namespace Infragistics.Win
{
    public abstract class EmbeddableEditorBase
    {
    }
}
