// Stand-in for the CAD system's Itjp.Ijcad.Windows.PaletteSetStyles: options of a dockable palette window.
using System;

namespace Itjp.Ijcad.Windows
{
    [Flags]
    public enum PaletteSetStyles
    {
        ShowPropertiesMenu = 2,
        ShowAutoHideButton = 4,
        ShowCloseButton = 8,
        NameEditable = 16,
        ShowTabForSingle = 64,
        UseSinglePaletteTabNameAsTitle = 128,
        Snappable = 32768,
        SingleRowDock = 4096,
        SingleColDock = 8192,
        SingleClickExpand = 16384,
    }
}
