// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationControlPoint of the host application's SDK: a control point of a registration and the target picked for it, ordered by the control point's name.
using System;
using Brimeto.Sde;
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public class RegistrationControlPoint : IComparable<RegistrationControlPoint>
    {
        public RegistrationControlPoint(Point controlPoint, Point target)
        {
            ControlPoint = controlPoint;
            Target = target;
        }

        /// <summary>The surveyed control point.</summary>
        public Point ControlPoint { get; }

        /// <summary>The target point picked for it (null while none is).</summary>
        public Point Target { get; set; }

        /// <summary>The control point's name.</summary>
        public string Name => ControlPoint?.Name;

        /// <summary>What the grid shows of the picked target.</summary>
        public string TargetDisplayName { get; set; } = string.Empty;

        /// <summary>The run(s) the target was picked in.</summary>
        public string RunName { get; set; }

        /// <summary>The scans on either side of the control point.</summary>
        public (ScanId, ScanId) AssociatedScanSection { get; set; }

        public int CompareTo(RegistrationControlPoint other)
            => other == null ? 1 : string.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);

        public override string ToString() => Name;
    }
}
