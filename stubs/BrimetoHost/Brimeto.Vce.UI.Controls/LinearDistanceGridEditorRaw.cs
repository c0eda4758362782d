// Stand-in for Brimeto.Vce.UI.Controls.LinearDistanceGridEditorRaw of the host application: the grid editor of distances in the project's linear units.
using Infragistics.Win;

namespace Brimeto.Vce.UI.Controls
{
    public class LinearDistanceGridEditorRaw : EmbeddableEditorBase
    {
    }
}
