// The Delete handler the overhead lines view hooks to its lines picker: Delete clears the lines picked and the box
// showing them; it is handled.
namespace Brimeto.Vce.UI.ScanningCommands.Views
{
    public partial class ExtractOverheadLinesUserControl
    {
        private bool LinesPicker_BoxDelete()
        {
            LinesPicker.Clear();
            LinesPickerText.Clear();
            return true;
        }
    }
}
