// Stand-in for Infragistics.Win.ConversionDirection of the Infragistics WinForms controls: the way an editor's data filter converts a value.
namespace Infragistics.Win
{
    public enum ConversionDirection
    {
        EditorToOwner,
        OwnerToEditor,
        EditorToDisplay,
        DisplayToEditor
    }
}
