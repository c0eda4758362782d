/*
 * Maps this location kind to the linestring computed-location interface through LocationType.
 */
namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations
{
    public class ComputedLocation : LocationBase
    {
        public override System.Type LocationType => typeof(Brimeto.Vce.Alignment.Linestring.IComputedLocation);
    }
}
