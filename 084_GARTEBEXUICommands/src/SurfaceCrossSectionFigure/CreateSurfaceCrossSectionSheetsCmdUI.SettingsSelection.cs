/*
 * Reselects a layer or a text style in their controls from a serial number saved in the
 * construction command settings, and leaves the control as it is when the saved value reads as
 * zero.
 */
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
    {
        private void SelectLayerFromSettings(Layer layer, ConstructionCommandsSettings settings, string key)
        {
            uint serialNumber = settings.GetUInt32(key, 0u);
            // Zero is the fallback passed to GetUInt32, so it stands for "nothing saved" and the
            // selection call is skipped.
            if (serialNumber != 0)
            {
                layer.SelectBySerialNumber(serialNumber, _project);
            }
        }

        private void SelectTextStyleFromSettings(TextStyle textStyle, ConstructionCommandsSettings settings, string key)
        {
            uint serialNumber = settings.GetUInt32(key, 0u);
            if (serialNumber != 0)
            {
                textStyle.SelectBySerialNumber(serialNumber, _project);
            }
        }
    }
}
