/*
 * Converts TopsoilLandscapeDepthAdjustmentMethod values to and from text using EnumConverter's
 * standard behavior.
 */
using Brimeto.Properties;
using Brimeto.Vce.Gem;

namespace Takeoff.UI;

internal class TopsoilLandscapeDepthAdjustmentMethodTypeConverter : EnumConverter
{
    public TopsoilLandscapeDepthAdjustmentMethodTypeConverter()
        : base(typeof(TopsoilLandscapeDepthAdjustmentMethod))
    {
    }
}
