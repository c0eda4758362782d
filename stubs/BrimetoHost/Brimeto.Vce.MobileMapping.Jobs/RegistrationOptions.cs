// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RegistrationOptions of the host application's SDK: the options of the registration of a mission's scans.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RegistrationOptions
    {
        public Brimeto.Vce.Data.MobileMapping.MobileMappingMission Mission { get; set; }

        /// <summary>The control points with their picked targets.</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.Registration.RegistrationPointPair> ControlPoints { get; set; }

        public string RegistrationName { get; set; }

        public Brimeto.Vce.Data.MobileMapping.RegistrationType RegistrationType { get; set; }

        /// <summary>The trajectory version the registration starts from.</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion InputTrajectory { get; set; }

        /// <summary>The run whose scans are registered.</summary>
        public Brimeto.Vce.Data.MobileMapping.MobileMappingRun2 Run { get; set; }
    }
}
