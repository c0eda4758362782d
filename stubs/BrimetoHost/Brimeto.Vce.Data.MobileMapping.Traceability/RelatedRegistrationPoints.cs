// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.RelatedRegistrationPoints of the host application's SDK: a point pair of a registration: the control point, the target picked for it (the temporary coordinate while not applied), how it is used.
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping.Registration;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class RelatedRegistrationPoints : EntityBase
    {
        public RelatedRegistrationPoints(uint serialNumber)
            : base(serialNumber)
        {
        }

        public Point ControlPoint { get; set; }

        public Point Target { get; set; }

        /// <summary>The target's coordinate as picked, before the registration was applied.</summary>
        public NEECoordinate TargetTempCoord { get; set; }

        public bool UseXY { get; set; } = true;

        public bool UseZ { get; set; } = true;

        public RegistrationPointType PointType { get; set; }

        public System.Guid SelectedSdeScanGuid { get; set; }

        /// <summary>Both points are there.</summary>
        public bool IsValid => ControlPoint != null && Target != null;

        /// <summary>The control point and the picked coordinate are there.</summary>
        public bool IsTemporaryPairValid => ControlPoint != null && TargetTempCoord != null;
    }
}
