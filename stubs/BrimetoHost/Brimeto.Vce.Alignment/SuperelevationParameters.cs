// Stand-in for Brimeto.Vce.Alignment.SuperelevationParameters of the host application's SDK: the superelevation of one curve: its largest cross-fall and where its transitions begin and end.
namespace Brimeto.Vce.Alignment
{
    public class SuperelevationParameters
    {
        public SuperelevationParameters(int candidateIndex) { CandidateIndex = candidateIndex; }

        /// <summary>The curve (superelevation candidate) these are for.</summary>
        public int CandidateIndex { get; }

        /// <summary>The largest cross-fall, as an angle (radians).</summary>
        public double MaximumSuperelevation { get; set; }

        /// <summary>Where the full superelevation is reached in the curve and where it starts to go.</summary>
        public double ApproachRunoffInCurveStationDistance { get; set; }
        public double DepartureRunoffInCurveStationDistance { get; set; }

        /// <summary>Where the transition from the normal cross-fall begins and where it ends again.</summary>
        public double BeginSuperTransitionStationDistance { get; private set; }
        public double EndSuperTransitionStationDistance { get; private set; }

        public void SetBeginSuperTransitionStationDistance(double distance) => BeginSuperTransitionStationDistance = distance;
        public void SetEndSuperTransitionStationDistance(double distance) => EndSuperTransitionStationDistance = distance;

        /// <summary>The station distance of the approach runout's start.</summary>
        public double ApproachRunoutStationDistance { get; set; }
    }
}
