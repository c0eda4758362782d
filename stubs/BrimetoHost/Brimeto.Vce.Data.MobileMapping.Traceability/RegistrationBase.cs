// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.RegistrationBase of the host application's SDK: a registration kept in a mission: its name, kind, the trajectory it started from, and its points (its members).
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public abstract class RegistrationBase : EntityContainerBase
    {
        protected RegistrationBase(uint serialNumber)
            : base(serialNumber)
        {
        }

        public RegistrationType RegistrationType { get; set; }

        /// <summary>The trajectory version the registration started from.</summary>
        public TrajectoryVersion InputTrajectory { get; set; }

        /// <summary>A copy of the registration's points, to edit without changing it.</summary>
        public System.Collections.Generic.List<RelatedRegistrationPoints> Clone() => new System.Collections.Generic.List<RelatedRegistrationPoints>(System.Linq.Enumerable.OfType<RelatedRegistrationPoints>(this));

        /// <summary>The trajectory version the registration made (null while it has made none).</summary>
        public TrajectoryVersion RegisteredTrajectory { get; set; }
    }
}
