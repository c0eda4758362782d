// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationPointPair of the host application's SDK: a control point with the coordinate of the target picked for it (null while none is).
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public class RegistrationPointPair : RegistrationControlPoint
    {
        public RegistrationPointPair(RegistrationControlPoint controlPoint, NEECoordinate targetCoordinate)
            : base(controlPoint.ControlPoint, controlPoint.Target)
        {
            TargetCoordinate = targetCoordinate;
            RunName = controlPoint.RunName;
            AssociatedScanSection = controlPoint.AssociatedScanSection;
        }

        public NEECoordinate TargetCoordinate { get; }

        /// <summary>The name of the target point.</summary>
        public string TargetName { get; set; }

        /// <summary>Whether the pair takes part in the registration.</summary>
        public bool IsTargetActive { get; set; } = true;

        /// <summary>The scan the target was picked in.</summary>
        public System.Guid SelectedScanGuid { get; set; }
    }
}
