// Stand-in for Infragistics.Win.IEditorDataFilter of the Infragistics WinForms controls: converts a value between an editor's display and its owner's data.
namespace Infragistics.Win
{
    public interface IEditorDataFilter
    {
        object Convert(EditorDataFilterConvertArgs args);
    }
}
