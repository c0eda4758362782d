// Stand-in for Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults.ConstraintUsedInformation of the host application's SDK: the adjustment
// used constrained coordinates, with the warning shown about them.
namespace Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults
{
    public class ConstraintUsedInformation : IAdjustmentEvent
    {
        public ConstraintUsedInformation(string warning)
        {
            WarningCoordinatesShouldNotBeUsed = warning;
        }

        public string WarningCoordinatesShouldNotBeUsed { get; }
    }
}
