/*
 * Contract for turning displacements plus thresholds into severity levels, for points and for
 * tunnel stations.
 */
using Brimeto.MonSol.ClientLib.DTO;

namespace Brimeto.MonSol.ClientLib.Contracts
{
    public interface IDisplacementEvaluator
    {
        ReadDisplacementSeverityDto Evaluate(ReadDisplacementDto displacement, ReadPointThresholdsDto thresholds);

        ReadStationDisplacementSeverityDto EvaluateStation(ReadStationDisplacementDto displacement, ReadStationPointThresholdsDto thresholds);
    }
}
