// Stand-in for Brimeto.Vce.MobileMapping.Jobs.MissionRegistrationOptions of the host application's SDK: the options of the registration of a mission to control points.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class MissionRegistrationOptions
    {
        public Brimeto.Vce.Data.MobileMapping.MobileMappingMission Mission { get; set; }

        /// <summary>The control points with their picked targets.</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.Registration.RegistrationPointPair> ControlPoints { get; set; }

        public string RegistrationName { get; set; }

        public Brimeto.Vce.Data.MobileMapping.RegistrationType RegistrationType { get; set; }

        /// <summary>The trajectory version the registration starts from.</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion InputTrajectory { get; set; }
    }
}
