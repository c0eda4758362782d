namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations
{
    public class ComputedXYZLocation : XYZLocation
    {
        /// <summary>
        /// Still computed, but the user may supply X, Y or Z, so input is required.
        /// </summary>
        public override bool NeedInput => true; //X or Y or Z can be set
    }
}
