namespace Brimeto.MonSol.ClientLib.DTO
{
    /// <summary>
    /// Yellow and Red are required limits. LowerYellow and LowerRed are nullable, so a lower bound
    /// may be left out. Disabled keeps the threshold stored but marks it off.
    /// </summary>
    public class CreateThresholdDto
    {
        //
        // Summary:
        //     Threshold compare expression, e.g <=
        public string CompareExpression { get; set; }
        //
        // Summary:
        //     Yellow limit value
        public double Yellow { get; set; }
        //
        // Summary:
        //     Red limit value
        public double Red { get; set; }
        //
        // Summary:
        //     Lower limit yellow value
        public double? LowerYellow { get; set; }
        //
        // Summary:
        //     Lower limit red value
        public double? LowerRed { get; set; }
        //
        // Summary:
        //     Is threshold disabled
        public bool Disabled { get; set; }

        public CreateThresholdDto()
        {
        }
    }
}
