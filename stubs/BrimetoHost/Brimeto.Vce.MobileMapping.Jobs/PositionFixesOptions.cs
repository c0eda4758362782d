// Stand-in for Brimeto.Vce.MobileMapping.Jobs.PositionFixesOptions of the host application's SDK: the options of the generation of position fixes from a mission's data.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class PositionFixesOptions
    {
        /// <summary>The control points with their picked targets.</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Data.MobileMapping.Registration.RegistrationPointPair> ControlPoints { get; set; }

        public Brimeto.Vce.Data.MobileMapping.MobileMappingMission Mission { get; set; }

        /// <summary>The file the position fixes are written to.</summary>
        public string FilePath { get; set; }
    }
}
