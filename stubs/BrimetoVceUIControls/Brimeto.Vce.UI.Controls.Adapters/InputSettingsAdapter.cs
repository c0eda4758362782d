// Stand-in for Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter of the host application: hands the cursors the user's
// input settings (snapping and the like); plain, it holds none.
namespace Brimeto.Vce.UI.Controls.Adapters
{
    public class InputSettingsAdapter
    {
    }
}
